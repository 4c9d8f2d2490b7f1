using System.Windows.Forms;

namespace SybeTo.Forms
{
    /// <summary>
    /// The name a screen is offered under in the second-screen list. The monitor's own friendly
    /// name comes from the Windows display configuration, which the framework does not expose, so
    /// the screen's device name stands for it.
    /// </summary>
    internal static class ScreenInterrogatory
    {
        public static string DeviceFriendlyName(Screen screen) => screen == null ? "" : screen.DeviceName;
    }
}

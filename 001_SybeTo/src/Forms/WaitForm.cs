using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;

namespace SybeTo.Forms
{
    /// <summary>
    /// The wait overlay a form shows over itself while a device call blocks: Start covers the
    /// form, Stop removes the cover again.
    /// </summary>
    internal static class WaitForm
    {
        private static readonly Dictionary<Control, IOverlaySplashScreenHandle> shown = new Dictionary<Control, IOverlaySplashScreenHandle>();

        public static void Start(Control owner)
        {
            if (owner == null || shown.ContainsKey(owner)) return;
            shown[owner] = SplashScreenManager.ShowOverlayForm(owner);
            Application.DoEvents();
        }

        public static void Stop(Control owner)
        {
            IOverlaySplashScreenHandle handle;
            if (owner == null || !shown.TryGetValue(owner, out handle)) return;
            shown.Remove(owner);
            SplashScreenManager.CloseOverlayForm(handle);
        }
    }
}

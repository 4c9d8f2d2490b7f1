// Stand-in for the Windows Media Player ActiveX control (AxWMPLib/WMPLib interop), which has no
// Mono counterpart: a plain panel that shows the name of the file it was given to play and keeps
// the player's settings; it plays nothing.
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WMPLib
{
    public class IWMPSettings
    {
        public bool mute { get; set; }
        public void setMode(string mode, bool value) { }
    }

    public class IWMPControls
    {
        internal bool playing;
        public void stop() { playing = false; }
    }
}

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        string url;
        public AxHost.State OcxState { get; set; }
        public string uiMode { get; set; }
        public WMPLib.IWMPSettings settings { get; } = new WMPLib.IWMPSettings();
        public WMPLib.IWMPControls Ctlcontrols { get; } = new WMPLib.IWMPControls();

        public string URL
        {
            get { return url; }
            set
            {
                url = value;
                Ctlcontrols.playing = !string.IsNullOrEmpty(value);
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Ctlcontrols.playing)
                TextRenderer.DrawText(e.Graphics, Path.GetFileName(url), Font, ClientRectangle, ForeColor);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

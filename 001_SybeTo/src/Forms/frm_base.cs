using DevExpress.XtraSplashScreen;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SybeTo.Forms
{
    /// <summary>
    /// Base of the list and dialog forms: a title (page_name), a content panel and a bottom bar
    /// with the OK and cancel buttons. Subclasses lay out their controls in panel_content, wire
    /// btn_ok themselves and call InitializeForm after their own InitializeComponent.
    /// </summary>
    public partial class frm_base : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Where a subclass keeps the saved layout of its grid; the subclass sets and reads it.
        /// </summary>
        protected string GridLayOutPath { get; set; }

        public frm_base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs after the subclass designer: the form opens centred and no larger than the
        /// screen's working area.
        /// </summary>
        protected void InitializeForm()
        {
            StartPosition = FormStartPosition.CenterScreen;
            KeyPreview = true;

            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            if (Width > area.Width)
                Width = area.Width;
            if (Height > area.Height)
                Height = area.Height;
        }

        /// <summary>
        /// Shows the wait overlay over this form; the handle goes back to CloseProgressPanel.
        /// </summary>
        protected IOverlaySplashScreenHandle ShowProgressPanel()
        {
            return SplashScreenManager.ShowOverlayForm(this);
        }

        /// <summary>
        /// Closes an overlay from ShowProgressPanel; a null handle is ignored.
        /// </summary>
        protected void CloseProgressPanel(IOverlaySplashScreenHandle handle)
        {
            if (handle != null)
            {
                SplashScreenManager.CloseOverlayForm(handle);
            }
        }

        /// <summary>
        /// Shared key handling of the subclasses: Escape closes the form with the result it holds.
        /// </summary>
        protected void base_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

/*
 * Shows a modal about box filled at load with localized captions, the executing assembly's
 * version, the current year and a settings serial, and lets the user copy that serial, open the
 * website, or close.
 */
using SybeTo.Global;
using SybeTo.Global.Settings;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace SybeTo.Forms.Main {
    public partial class frm_about : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// ShowDialog runs inside the constructor, so creating the form blocks until the dialog
        /// closes.
        /// </summary>
        public frm_about(Form frm) {
            InitializeComponent();
            ShowDialog(frm);
        }


        #region Events

        private void Frm_about_Load(object sender, EventArgs e) {
            Text = Languages.GetValue("about_text");
            string appversion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            lbl_title.Text = Languages.GetValue("app_version") + ": ";
            lbl_copy.Text = appversion;
            lbl_version.Text = $"Copyright © {DateTime.Now.Year}";
            // The null-conditional avoids a null dereference when no serial is set.
            lbl_serial.Text = Setting.app_serial_number?.sn2;
            lbl_web.Text = Languages.GetValue("web") + ": ";
            lnk_more.Text = "www.vendor.example";
        }

        private void Frm_about_Shown(object sender, EventArgs e) {

        }

        private void Btn_close_Click(object sender, EventArgs e) {
            Close();
        }

        private void Lnk_more_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            Process.Start("https://www.vendor.example");
        }

        private void Btn_copy_Click(object sender, EventArgs e) {
            try {
                // Any failure here, such as a missing serial or an unavailable clipboard, is
                // ignored silently.
                Clipboard.SetText(Global.Settings.Setting.app_serial_number.sn2);
            } catch (Exception) {
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so Escape closes the form even when a child control
        /// has focus.
        /// </summary>
        private void Frm_about_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                this.Close();
            }
        }
        #endregion

    }
}

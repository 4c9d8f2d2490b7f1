using GarviDex.Global.Settings;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace GarviDex.Forms
{
    public partial class frm_about : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The constructor shows the form modally over frm and returns after the dialog closes.
        /// </summary>
        public frm_about(Form frm)
        {
            InitializeComponent();
            KeyUp += frm_about_KeyUp;
            ShowDialog(frm);
        }

        private void frm_about_Load(object sender, EventArgs e)
        {
            lbl_version.Text = Program.name + " " + Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
            // No serial loaded yet leaves the label empty.
            lbl_serial.Text = Setting.app_serial_number?.sn2;
            lbl_copy.Text = $"Copyright © {DateTime.Now.Year}";
        }

        /// <summary>
        /// A clipboard failure, or no serial, is ignored.
        /// </summary>
        private void btn_copy_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetText(Setting.app_serial_number.sn2);
            }
            catch (Exception)
            {
            }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frm_about_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}

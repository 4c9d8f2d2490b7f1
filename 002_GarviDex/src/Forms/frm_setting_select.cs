using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace GarviDex.Forms
{
    /// <summary>
    /// Settings section picker; the caller reads id after the form closes.
    /// </summary>
    public partial class frm_setting_select : XtraForm
    {
        /// <summary>
        /// 1 application settings, 2 connection settings, 3 backup settings, 4 about. It stays 0
        /// when the form is closed with Escape or with btn_close.
        /// </summary>
        public short id { get; private set; }

        public frm_setting_select()
        {
            InitializeComponent();
            KeyUp += frm_setting_select_KeyUp;
        }

        private void choose(object sender, EventArgs e)
        {
            SimpleButton btn = (SimpleButton)sender;
            id = Convert.ToInt16(btn.Tag);
            Close();
        }

        private void frm_setting_select_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                Close();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

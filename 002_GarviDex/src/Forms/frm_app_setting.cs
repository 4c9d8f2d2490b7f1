using DevExpress.XtraEditors;
using GarviDex.Global.Settings;
using GarviDex.Persistents.DB;
using System;
using System.Windows.Forms;

namespace GarviDex.Forms
{
    /// <summary>
    /// The cash server's id and the hub's host and port, kept in the local database
    /// (sync_cash_set_server_setting). OK only after the database took them; the caller then
    /// restarts the hub on the new address.
    /// </summary>
    public partial class frm_app_setting : XtraForm
    {
        public frm_app_setting()
        {
            InitializeComponent();
            DialogResult = DialogResult.Cancel;
        }

        private void frm_app_setting_Load(object sender, EventArgs e)
        {
            edit_cash_server_id.EditValue = Setting.cash_server_id;
            edit_tcp_host.Text = Setting.tcp_host;
            edit_tcp_port.EditValue = Setting.tcp_port;
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            long old_id = Setting.cash_server_id;
            string old_host = Setting.tcp_host;
            int old_port = Setting.tcp_port;

            Setting.cash_server_id = Convert.ToInt64(edit_cash_server_id.EditValue);
            Setting.tcp_host = edit_tcp_host.Text;
            Setting.tcp_port = Convert.ToInt32(edit_tcp_port.EditValue);

            LocalDbPersistent localDb = new LocalDbPersistent();
            if (!localDb.SetServerSetting())
            {
                // The settings in memory go back to what the database still holds.
                Setting.cash_server_id = old_id;
                Setting.tcp_host = old_host;
                Setting.tcp_port = old_port;
                XtraMessageBox.Show(new Models.Error(localDb.ErrorNo, localDb.ErrorDescription).ToString(), Program.name, MessageBoxButtons.OK);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

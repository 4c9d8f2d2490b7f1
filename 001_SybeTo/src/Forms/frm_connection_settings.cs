/*
 * Edits and stores the local database connection used by the rest of the program; the server
 * connection group is hidden, so only the local database group and the bottom button panel are
 * visible. On load the fields are filled from the shared Setting.connection, or, when that is
 * still null and this is not a first start, from the encrypted file at Setting.path_connection.
 * Test swaps a model built from the fields into Setting.connection while
 * PersistentRetail.LocalTestConnection runs, then puts the previous value back. Save validates,
 * writes the encrypted file and, on success, replaces Setting.connection and sets _is_save, which
 * FormClosing turns into DialogResult.OK. Timers hide the "OK" and "Saved" labels again after 1500
 * ms.
 */
using System;
using System.Windows.Forms;
using SybeTo.Global;
using DevExpress.XtraEditors;
using SybeTo.Models.Errors;
using SybeTo.Global.Settings;
using SybeTo.Models.SYS;
using SybeTo.Persistents.Retail;

namespace SybeTo.Forms
{
    public partial class frm_connection_settings : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// When true, Load reads no file and Reset returns at once, so the fields keep their
        /// designer defaults: empty text and a timeout of 10.
        /// </summary>
        private bool _is_first_start;
        /// <summary>
        /// Reset to false at the start of every save attempt, so a later failed or invalid save
        /// makes closing report Cancel even after an earlier success.
        /// </summary>
        private bool _is_save = false;

        public frm_connection_settings(bool _is_first_start = false)
        {
            InitializeComponent();

            this._is_first_start = _is_first_start;

            this.BringToFront();

            txt_password.Properties.PasswordChar = '●';
            txt_local_db_password.Properties.PasswordChar = '●';
            
            // Cancel stays the result unless FormClosing finds _is_save set.
            this.DialogResult = DialogResult.Cancel;
        }

        private void frm_connection_settings_Load(object sender, EventArgs e)
        {
            if (SybeTo.Global.Settings.Setting.connection == null)
            {
                if (_is_first_start == false)
                {
                    // The result is stored into the shared setting before the null check, so a
                    // null result leaves Setting.connection null.
                    ConnectionSettingModel conSettingPath = IOwithEncrypt<ConnectionSettingModel>.Read(SybeTo.Global.Settings.Setting.path_connection);

                    SybeTo.Global.Settings.Setting.connection = conSettingPath;

                    if (conSettingPath != null)
                    {
                        var lsdb = SybeTo.Global.Settings.Setting.connection.local_db;

                        // With no local_db part, the fields keep their designer defaults.
                        if (lsdb != null)
                        {
                            this.txt_local_db_data_source.Text = lsdb.data_source;
                            this.txt_local_db_port.EditValue = lsdb.port;
                            this.txt_local_db_database.Text = lsdb.database;
                            this.txt_local_db_user_id.Text = lsdb.user_id;
                            this.txt_local_db_password.Text = lsdb.password;
                            this.spt_local_db_connection_timeout.EditValue = lsdb.connection_timeout;
                        }
                    }
                }
            }
            else
            {
                // An already loaded setting is used as is; the file is not read again.
                var lsdb = SybeTo.Global.Settings.Setting.connection.local_db;

                this.txt_local_db_data_source.Text = lsdb.data_source;
                this.txt_local_db_port.EditValue = lsdb.port;
                this.txt_local_db_database.Text = lsdb.database;
                this.txt_local_db_user_id.Text = lsdb.user_id;
                this.txt_local_db_password.Text = lsdb.password;
                this.spt_local_db_connection_timeout.EditValue = lsdb.connection_timeout;
            }
        }

        private void tbnNew_Click(object sender, EventArgs e)
        {
            if (_is_first_start)
                return;

            // Disabled while the reload runs and enabled again at the end.
            this.btnSetBack.Enabled = false;

            // If the file yields null, the in-memory setting is used instead, so the fields are
            // refilled from what is already loaded.
            ConnectionSettingModel conSettingPath = IOwithEncrypt<ConnectionSettingModel>.Read(SybeTo.Global.Settings.Setting.path_connection, true);

            if (conSettingPath == null)
                conSettingPath = SybeTo.Global.Settings.Setting.connection;

            if (conSettingPath != null)
            {
                // The value read from the file replaces the shared setting at once, even though
                // nothing has been saved.
                SybeTo.Global.Settings.Setting.connection = conSettingPath;

                var lsdb = SybeTo.Global.Settings.Setting.connection.local_db;

                if (lsdb != null)
                {
                    this.txt_local_db_data_source.Text = lsdb.data_source;
                    this.txt_local_db_port.EditValue = lsdb.port;
                    this.txt_local_db_database.Text = lsdb.database;
                    this.txt_local_db_user_id.Text = lsdb.user_id;
                    this.txt_local_db_password.Text = lsdb.password;
                    this.spt_local_db_connection_timeout.EditValue = lsdb.connection_timeout;
                }
            }

            this.btnSetBack.Enabled = true;

        }

        /// <summary>
        /// Only .gdb files are offered. If the dialog is cancelled, the database path is left
        /// unchanged.
        /// </summary>
        private void btnbBrowse_Click(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Database file (*.gdb)|*.gdb";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                txt_local_db_database.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Checks the fields in order and stops at the first blank one, showing error 3008 with
        /// that field's label. For example, a filled data source and an empty port give a message
        /// naming "Port" and return false, and the later fields are not checked.
        /// </summary>
        private bool validateForm()
        {
            if (String.IsNullOrWhiteSpace(this.txt_local_db_data_source.Text))
            {
                XtraMessageBox.Show(new Error(3008, this.label_data_source.Text).ToString(), "OPOS SETTING", MessageBoxButtons.OK);
                return false;
            }
            if (String.IsNullOrWhiteSpace(this.txt_local_db_port.Text))
            {
                XtraMessageBox.Show(new Error(3008, this.label_port.Text).ToString(), "OPOS SETTING", MessageBoxButtons.OK);
                return false;
            }
            if (String.IsNullOrWhiteSpace(this.txt_local_db_database.Text))
            {
                XtraMessageBox.Show(new Error(3008, this.label_database.Text).ToString(), "OPOS SETTING", MessageBoxButtons.OK);
                return false;
            }
            if (String.IsNullOrWhiteSpace(this.txt_local_db_user_id.Text))
            {
                XtraMessageBox.Show(new Error(3008, this.label_user_id.Text).ToString(), "OPOS SETTING", MessageBoxButtons.OK);
                return false;
            }
            if (String.IsNullOrWhiteSpace(this.txt_local_db_password.Text))
            {
                XtraMessageBox.Show(new Error(3008, this.label_password.Text).ToString(), "OPOS SETTING", MessageBoxButtons.OK);
                return false;
            }
            if (String.IsNullOrWhiteSpace(this.spt_local_db_connection_timeout.Text))
            {
                XtraMessageBox.Show(new Error(3008, this.label_connection_timeout.Text).ToString(), "OPOS SETTING", MessageBoxButtons.OK);
                return false;
            }
            return true;
        }

        private void tbnTestConnection_Click(object sender, EventArgs e)
        {
            if (!validateForm())
                return;

            //-- Set ค่าลง Setting.connection เพื่อการลั๊ด
            LocalDbConnectionSettingModel localdb = new LocalDbConnectionSettingModel()
            {
                data_source = this.txt_local_db_data_source.Text,
                port = Convert.ToInt32(this.txt_local_db_port.EditValue),
                database = this.txt_local_db_database.Text,
                user_id = this.txt_local_db_user_id.Text,
                password = this.txt_local_db_password.Text,
                connection_timeout = (int)this.spt_local_db_connection_timeout.Value
            };

            // Kept so the shared setting can be restored after the test.
            ConnectionSettingModel previousConnection = SybeTo.Global.Settings.Setting.connection;
            // The temporary model holds only local_db, built from the current, unsaved field
            // values.
            SybeTo.Global.Settings.Setting.connection = new ConnectionSettingModel() { local_db = localdb };

            // Blocks edits and repeated test clicks while the test runs.
            this.groupControlLocalDb.Enabled = false;

            PersistentRetail pb = new PersistentRetail();
            pb.LocalTestConnection();

            // A positive ErrorNo marks a failed test; the message is built from that number and
            // its description.
            if (pb.ErrorNo > 0)
            {
                XtraMessageBox.Show(new Error(pb.ErrorNo, pb.ErrorDescription).ToString());
            }
            else
            {
                // The OK label shows until t_success_local_db ticks once and hides it.
                this.lb_success_local_db.Visible = true;
                this.t_success_local_db.Enabled = true;
                this.t_success_local_db.Start();
            }

            // The test puts a temporary connection into Setting.connection so the retail
            // persistence can reach the entered database, and this line puts the previous
            // connection back. An exception
            // thrown by LocalTestConnection skips this reset and leaves the group disabled.
            SybeTo.Global.Settings.Setting.connection = previousConnection;
            this.groupControlLocalDb.Enabled = true;
        }

        /// <summary>
        /// Stopping inside the handler makes each Start give a single tick.
        /// </summary>
        private void t_success_local_db_Tick(object sender, EventArgs e)
        {
            this.lb_success_local_db.Visible = false;
            this.t_success_local_db.Stop();
            this.t_success_local_db.Enabled = false;
        }

        /// <summary>
        /// The same one-shot pattern as the local database timer, here for the server group's OK
        /// label.
        /// </summary>
        private void t_success_Tick(object sender, EventArgs e)
        {
            this.lblSuccess.Visible = false;
            this.t_success.Stop();
            this.t_success.Enabled = false;
        }

        /// <summary>
        /// The net effect leaves the server group enabled. This handler is wired to the server Test
        /// button's click, not to a text change.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            groupControlConnection.Enabled = false;
            groupControlConnection.Enabled = true;
        }

        /// <summary>
        /// Hides the "Saved" label once, 1500 ms after a successful save.
        /// </summary>
        private void lb_reset_setting_Tick(object sender, EventArgs e)
        {
            this.lblResetSetting.Visible = false;
            this.t_reset_setting.Stop();
            this.t_reset_setting.Enabled = false;
        }

        private void SaveAll_Process()
        {
            // Disabled for the whole save and enabled again on every path out.
            this.btnSave.Enabled = false;

            _is_save = false;

            // Invalid input returns before anything is written, and _is_save stays false.
            if (!validateForm())
            {
                this.btnSave.Enabled = true;
                return;
            }

            LocalDbConnectionSettingModel localdb = new LocalDbConnectionSettingModel()
            {
                data_source = this.txt_local_db_data_source.Text,
                port = Convert.ToInt32(this.txt_local_db_port.EditValue),
                database = this.txt_local_db_database.Text,
                user_id = this.txt_local_db_user_id.Text,
                password = this.txt_local_db_password.Text,
                connection_timeout = (int)this.spt_local_db_connection_timeout.Value
            };

            // Only local_db is set, so the written model carries no other connection parts.
            ConnectionSettingModel connectionSetting = new ConnectionSettingModel() { local_db = localdb };

            //-- Set ปุ่มไม่ให้กดทุก ปุ่ม
            this.groupControlConnection.Enabled = false;
            this.groupControlLocalDb.Enabled = false;
            // The whole form is locked while the file is written.
            this.panelCon.Enabled = false;

            // Write reports success as a bool. On false, nothing else changes and no message is
            // shown.
            bool isSave = IOwithEncrypt<SybeTo.Models.SYS.ConnectionSettingModel>.Write(connectionSetting, SybeTo.Global.Settings.Setting.path_connection);

            //-- Set ปุ่มกลับไป aเป็น true
            this.groupControlConnection.Enabled = true;
            this.groupControlLocalDb.Enabled = true;
            this.panelCon.Enabled = true;

            if (isSave)
            {
                // The shared setting is updated only after the file write succeeds, so memory and
                // file agree.
                Setting.connection = connectionSetting;
                _is_save = true;

                this.lblResetSetting.Visible = true;
                this.t_reset_setting.Enabled = true;
                this.t_reset_setting.Start();
            }

            this.btnSave.Enabled = true;
        }

        //-- Save การตั้งค่าการเชื่อมต่อ
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveAll_Process();
        }

        //--------------------------------------------------------
        //-- ปุ่ม Escape
        //-- Enter
        //--------------------------------------------------------
        private void frm_connection_settings_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form even when an editor has focus. Enter
            // therefore saves from any field.
            if (e.KeyData == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyData == Keys.Enter)
            {
                SaveAll_Process();
            }
        }

        private void frm_connection_settings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a successful save turns the result into OK. Closing by Escape or the window
            // button otherwise keeps Cancel.
            if (this._is_save == true)
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}

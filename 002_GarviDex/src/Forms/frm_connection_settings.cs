/*
 * Edits the remote API and local database connection settings, filling the editors from the
 * encrypted connection file or from the global Setting holder, testing each connection and saving
 * both. Load and restore copy a ConnectionSettingModel into the editors. Each test button builds a
 * model from the editors, swaps it into Setting while the test runs, then puts the previous model
 * (or null) back. Save checks the API fields and then the database fields, writes the combined
 * model with the existing backup block to the file, makes it the global connection and stores the
 * API login as a server setting. Three timers each hide one status label on their first tick.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GarviDex.Global;
using GarviDex.Global.Settings;
using GarviDex.Models.SYS;
using GarviDex.Persistents.Api;
using GarviDex.Persistents.Api.Auth;
using GarviDex.Persistents.DB;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GarviDex.Forms
{
    public partial class frm_connection_settings : XtraForm
    {
        /// <summary>
        /// DialogResult starts as Cancel, so a caller using ShowDialog gets Cancel unless
        /// btn_save_Click reaches its last step and sets OK.
        /// </summary>
        public frm_connection_settings()
        {
            InitializeComponent();
            DialogResult = DialogResult.Cancel;
            BringToFront();

            this.edit_api_password.Properties.PasswordChar = '●';
            this.edit_local_password.Properties.PasswordChar = '●';
        }

        private void connection_settings_Load(object sender, EventArgs e)
        {
            // A null connection means nothing has been loaded yet in this process. The file is
            // then read and made the global connection, so the rest of the program sees it. When a
            // connection already exists, its fields are copied in; a missing API or database block
            // is skipped.
            if (Setting.GetConnection() == null)
            {
                // When no connection is loaded and the form is modal, nothing is read and the
                // editors keep their designer defaults, such as 60 for the API timeout and 20 for
                // the local timeout.
                if (Modal) return;

                // A null result shows the message and returns, leaving Setting without a
                // connection and the editors at their defaults.
                var isJson = IOwithEncrypt<ConnectionSettingModel>.Read(Setting.path_connection, false);
                if (isJson == null)
                {
                    MessageBox.Show(Setting.path_connection + 
                                    " dosyası bulunamadı! Programı lütfen yeniden başlatın.");
                    return;
                }
                // From here Setting.GetConnection() returns this model, so the copies below show
                // the values read from the file.
                Setting.SetConnection(isJson);

                var api = Setting.GetConnection().api;
                if (api != null)
                {
                    this.edit_api_base_url.Text = api.base_url;
                    this.edit_api_login.Text = api._login;
                    this.edit_api_token.Text = api.token;
                    this.edit_api_user_name.Text = api.user_name;
                    this.edit_api_password.Text = api.password;
                    this.edit_spin_api_timeout.EditValue = api.timeout;
                }

                var local_db = Setting.GetConnection().local_db;
                if (local_db != null)
                {
                    this.edit_local_data_source.Text = local_db.data_source;
                    this.edit_local_port.EditValue = local_db.port;
                    this.edit_btn_local_database.Text = local_db.database;
                    this.edit_local_user_id.Text = local_db.user_id;
                    this.edit_local_password.Text = local_db.password;
                    this.edit_spin_local_timeout.EditValue = local_db.connection_timeout;
                }

                // After a load from the file, db_backup is never left null: a missing block
                // becomes a new DbBackupSettingModel, which btn_save_Click later carries into the
                // saved file.
                if (isJson.db_backup != null)
                    Setting.GetConnection().db_backup = isJson.db_backup;
                else
                    Setting.GetConnection().db_backup = new DbBackupSettingModel();
            }
            else
            {
                // The file is not read again in this branch, so the editors show whatever the
                // global connection holds at this moment.
                var api = Setting.GetConnection().api;
                if (api != null)
                {
                    this.edit_api_base_url.Text = api.base_url;
                    this.edit_api_login.Text = api._login;
                    this.edit_api_token.Text = api.token;
                    this.edit_api_user_name.Text = api.user_name;
                    this.edit_api_password.Text = api.password;
                    this.edit_spin_api_timeout.EditValue = api.timeout;
                }

                var local_db = Setting.GetConnection().local_db;
                if (local_db != null)
                {
                    this.edit_local_data_source.Text = local_db.data_source;
                    this.edit_local_port.EditValue = local_db.port;
                    this.edit_btn_local_database.Text = local_db.database;
                    this.edit_local_user_id.Text = local_db.user_id;
                    this.edit_local_password.Text = local_db.password;
                    this.edit_spin_local_timeout.EditValue = local_db.connection_timeout;
                }
            }
        }

        private void btn_restore_Click(object sender, EventArgs e)
        {
            // In a modal form the restore button does nothing.
            if (Modal) return;

            btn_restore.Enabled = false;
            // If the read yields null, the current global connection is used instead and restore
            // only redisplays it; when both are null, nothing changes apart from the button
            // toggling.
            var isJson = IOwithEncrypt<ConnectionSettingModel>.Read(Setting.path_connection, true);
            if (isJson == null) isJson = Setting.GetConnection();

            if (isJson != null)
            {
                Setting.SetConnection(isJson);

                // Unlike Load, the api and local_db blocks are used here without null checks, so
                // the chosen model must contain both.
                var api = Setting.GetConnection().api;
                this.edit_api_base_url.Text = api.base_url;
                this.edit_api_login.Text = api._login;
                this.edit_api_token.Text = api.token;
                this.edit_api_user_name.Text = api.user_name;
                this.edit_api_password.Text = api.password;
                this.edit_spin_api_timeout.EditValue = api.timeout;

                var local_db = Setting.GetConnection().local_db;
                this.edit_local_data_source.Text = local_db.data_source;
                this.edit_local_port.EditValue = local_db.port;
                this.edit_btn_local_database.Text = local_db.database;
                this.edit_local_user_id.Text = local_db.user_id;
                this.edit_local_password.Text = local_db.password;
                this.edit_spin_local_timeout.EditValue = local_db.connection_timeout;

                // The backup block is filled in here in the same way as in Load, so that a later
                // save has a block to copy.
                if(Setting.GetConnection().db_backup == null)
                    Setting.GetConnection().db_backup = new DbBackupSettingModel();
            }

            btn_restore.Enabled = true;
        }

        private void edit_btn_local_database_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The filter lists .FDB files first and all files second; the full path that was
            // picked goes into the editor, not just the file name.
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "FDB|*.FDB|All Files|*.*";
            if (open.ShowDialog() == DialogResult.OK)
            {
                var dbname = Path.GetFileNameWithoutExtension(open.FileName);
                this.edit_btn_local_database.Text = open.FileName;
            }
        }

        /// <summary>
        /// Fields are checked in editor order, and the check stops at the first blank or
        /// whitespace-only one. It shows error 3000 with that field's label text, so the user sees
        /// at most one message per attempt. Emptiness is the only thing checked.
        /// </summary>
        private bool CheckLocalDbFields()
        {
            if (string.IsNullOrWhiteSpace(this.edit_local_data_source.Text))
            {
                XtraMessageBox.Show(new Models.Error(3000, this.label_local_data_source.Text).ToString(), 
                                         Program.name, MessageBoxButtons.OK);
                return false;
            }

            if (string.IsNullOrWhiteSpace(this.edit_local_port.Text))
            {
                XtraMessageBox.Show(new Models.Error(3000, this.label_local_port.Text).ToString(),
                         Program.name, MessageBoxButtons.OK);
                return false;
            }

            if (string.IsNullOrWhiteSpace(this.edit_btn_local_database.Text))
            {
                XtraMessageBox.Show(new Models.Error(3000, this.label_local_database.Text).ToString(),
                         Program.name, MessageBoxButtons.OK);
                return false;
            }

            if (string.IsNullOrWhiteSpace(this.edit_local_user_id.Text))
            {
                XtraMessageBox.Show(new Models.Error(3000, this.label_local_user_id.Text).ToString(),
                         Program.name, MessageBoxButtons.OK);
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.edit_local_password.Text))
            {
                XtraMessageBox.Show(new Models.Error(3000, this.label_local_password.Text).ToString(),
                         Program.name, MessageBoxButtons.OK);
                return false;
            }
            // The spin editor's Text is tested rather than its Value, so this catches an editor
            // the user has cleared.
            if (string.IsNullOrWhiteSpace(this.edit_spin_local_timeout.Text))
            {
                XtraMessageBox.Show(new Models.Error(3000, this.label_local_timeout.Text).ToString(),
                         Program.name, MessageBoxButtons.OK);
                return false;
            }
            return true;
        }

        private void btn_local_test_conn_Click(object sender, EventArgs e)
        {
            // The current global connection is set aside here so it can be put back after the
            // test, whatever the result.
            ConnectionSettingModel oldSetting = null;
            if (Setting.GetConnection() != null)
                oldSetting = Setting.GetConnection();

            if (CheckLocalDbFields())
            {
                // CheckLocalDbFields only rejects blanks, so the port text must already convert
                // with Convert.ToInt32. The timeout is cast from the spin value, which the
                // designer limits to whole numbers from 5 to 30000.
                LocalDbConnectionSettingModel local_db =
                new LocalDbConnectionSettingModel()
                {
                    data_source = this.edit_local_data_source.Text,
                    port = Convert.ToInt32(this.edit_local_port.EditValue),
                    database = this.edit_btn_local_database.Text,
                    user_id = this.edit_local_user_id.Text,
                    password = this.edit_local_password.Text,
                    connection_timeout = (int)this.edit_spin_local_timeout.Value,
                };
                // The test model carries only local_db; api and db_backup keep the model's
                // defaults while the test runs.
                ConnectionSettingModel newSetting = new ConnectionSettingModel() { local_db = local_db };
                Setting.SetConnection(newSetting);
            }
            else
                return;

            // The group is disabled while the synchronous test runs and enabled again at the end,
            // on both the success and the error path.
            group_local_settings.Enabled = false;

            TestDbConnPersistent trans = new TestDbConnPersistent();
            trans.LocalTestConnection();
            // Any positive ErrorNo counts as failure and shows the error. Otherwise the green
            // tested label appears until timer2 first ticks, 1000 ms later.
            if (trans.ErrorNo > 0)
                XtraMessageBox.Show(new Models.Error(trans.ErrorNo, trans.ErrorDescription).ToString());
            else
            {
                this.label_local_db_tested.Visible = true;
                timer2.Enabled = true;
                timer2.Start();
            }

            // The previous connection is put back even after a failed test; when none existed
            // before, the global goes back to null rather than keeping the test model.
            if (oldSetting != null)
                Setting.SetConnection(oldSetting);
            else
                Setting.SetConnection(null);

            group_local_settings.Enabled = true;
        }

        /// <summary>
        /// Hides the local test label and stops the timer, so each successful test shows the label
        /// for one 1000 ms interval.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            this.label_local_db_tested.Visible = false;
            timer2.Stop();
            timer2.Enabled = false;
        }

        /// <summary>
        /// Called by api_test_conn while the global connection holds only the API values from the
        /// form. It returns false and shows the error when ErrorNo is positive, and true otherwise.
        /// </summary>
        private async Task<bool> LogIn()
        {
            PersistentAuth trans = new PersistentAuth();
            await trans.Auth_Login();
            if (trans.ErrorNo > 0)
            {
                XtraMessageBox.Show(new Models.Error(trans.ErrorNo, trans.ErrorDescription).ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// The same one-shot hide as timer2_Tick, here for the API tested label.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.label_api_tested.Visible = false;
            timer1.Stop();
            timer1.Enabled = false;
        }

        /// <summary>
        /// Follows the same first-blank-wins pattern as CheckLocalDbFields, except that the login
        /// and token fields report error 3004 instead of 3000, each with that field's label text.
        /// </summary>
        private bool CheckApiFields()
        {
            if (string.IsNullOrWhiteSpace(this.edit_api_base_url.Text))
            {
                XtraMessageBox.Show(new Models.Error(3000, this.label_api_base_url.Text).ToString(),
                                        Program.name, MessageBoxButtons.OK);
                return false;
            }

            if (string.IsNullOrWhiteSpace(this.edit_api_login.Text))
            {
                XtraMessageBox.Show(new Models.Error(3004, this.label_api_login.Text).ToString(),
                         Program.name, MessageBoxButtons.OK);
                return false;
            }

            if (string.IsNullOrWhiteSpace(this.edit_api_token.Text))
            {
                XtraMessageBox.Show(new Models.Error(3004, this.label_api_token.Text).ToString(),
                         Program.name, MessageBoxButtons.OK);
                return false;
            }

            if (string.IsNullOrWhiteSpace(this.edit_api_user_name.Text))
            {
                XtraMessageBox.Show(new Models.Error(3000, this.label_api_user_name.Text).ToString(),
                         Program.name, MessageBoxButtons.OK);
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.edit_api_password.Text))
            {
                XtraMessageBox.Show(new Models.Error(3000, this.label_api_password.Text).ToString(),
                         Program.name, MessageBoxButtons.OK);
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.edit_spin_api_timeout.Text))
            {
                XtraMessageBox.Show(new Models.Error(3000, this.label_api_timeout.Text).ToString(),
                                        Program.name, MessageBoxButtons.OK);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false when a field check fails or the login fails, and true only after a
        /// successful login. The global connection holds the test model from just before the await
        /// until it is put back after it.
        /// </summary>
        private async Task<bool> api_test_conn()
        {
            if (CheckApiFields())
            {
                ApiConnectionSettingModel api = new ApiConnectionSettingModel()
                {
                    base_url = this.edit_api_base_url.Text,
                    _login = this.edit_api_login.Text,
                    token = this.edit_api_token.Text,
                    user_name = this.edit_api_user_name.Text,
                    password = this.edit_api_password.Text,
                    timeout = (int)this.edit_spin_api_timeout.Value,
                };
                // The test model carries only api, so local_db is absent from the global
                // connection during the login.
                ConnectionSettingModel newSetting = new ConnectionSettingModel() { api = api };
                ConnectionSettingModel oldSetting = null;
                if (Setting.GetConnection() != null)
                    oldSetting = Setting.GetConnection();
                
                Setting.SetConnection(newSetting);
                bool testConn = false;
                if(await LogIn()) 
                    testConn = true;

                if (testConn)
                {
                    label_api_tested.Visible = true;
                    timer1.Enabled = true;
                    timer1.Start();
                }

                // The previous connection is put back on both success and failure; a previous
                // value of null is restored as null.
                if (oldSetting != null)
                    Setting.SetConnection(oldSetting);
                else
                    Setting.SetConnection(null);

                return testConn;
            }

            return false;
        }

        /// <summary>
        /// The handler is async void because it is an event handler. The API group stays disabled
        /// until api_test_conn completes, which blocks repeat clicks during the login.
        /// </summary>
        private async void btn_api_test_conn_Click(object sender, EventArgs e)
        {
            group_api_settings.Enabled = false;
            
            await this.api_test_conn();

            group_api_settings.Enabled = true;
        }

        /// <summary>
        /// Hides the saved label one 1000 ms interval after a successful save.
        /// </summary>
        private void timer3_Tick(object sender, System.EventArgs e)
        {
            label_saved.Visible = false;
            timer3.Stop();
            timer3.Enabled = false;
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            // The button is disabled here and enabled again on every return path below.
            this.btn_save.Enabled = false;

            // The || short-circuits, so the database fields are checked only after every API field
            // passes, and at most one message appears.
            if (!CheckApiFields()
             || !CheckLocalDbFields())
            {
                this.btn_save.Enabled = true;
                return;
            }

            ApiConnectionSettingModel api = new ApiConnectionSettingModel()
            {
                base_url = this.edit_api_base_url.Text,
                _login = this.edit_api_login.Text,
                token = this.edit_api_token.Text,
                user_name = this.edit_api_user_name.Text,
                password = this.edit_api_password.Text,
                timeout = (int)this.edit_spin_api_timeout.Value,
            };
            LocalDbConnectionSettingModel local_db =
            new LocalDbConnectionSettingModel() {
                data_source = this.edit_local_data_source.Text,
                port = Convert.ToInt32(this.edit_local_port.EditValue),
                database = this.edit_btn_local_database.Text,
                user_id = this.edit_local_user_id.Text,
                password = this.edit_local_password.Text,
                connection_timeout = (int)this.edit_spin_local_timeout.Value,
            };
            ConnectionSettingModel newSetting = new ConnectionSettingModel() {
                api = api, local_db = local_db };

            // The backup block is taken from the current connection, so saving this form keeps
            // backup settings it does not edit; a missing block becomes a new default one.
            if (Setting.GetConnection() != null)
            {
                if (Setting.GetConnection().db_backup == null)
                    Setting.GetConnection().db_backup = new DbBackupSettingModel();
                newSetting.db_backup = Setting.GetConnection().db_backup;
            }
            else
                newSetting.db_backup = new DbBackupSettingModel();

            // The editors and the save panel are disabled during the file write. When Write
            // returns false, nothing else happens: no message is shown, and Setting keeps its
            // previous connection.
            this.group_api_settings.Enabled = false;
            this.group_local_settings.Enabled = false;
            this.panel_save.Enabled = false;
            bool wJson = IOwithEncrypt<ConnectionSettingModel>.Write(newSetting,Setting.path_connection);
            this.group_api_settings.Enabled = true;
            this.group_local_settings.Enabled = true;
            this.panel_save.Enabled = true;
            if (wJson)
            {
                // The global connection is replaced only after the file write succeeds, so the
                // file and memory hold the same values.
                Setting.SetConnection(newSetting);

                // local database settings save
                var local_db_trans = new LocalDbPersistent();
                // The remote service login is stored in the local database under the api_login key
                // the desk check reads. This runs only after the encrypted file was written and
                // the in-memory connection was replaced, so a failure here leaves both already
                // updated and the dialog result still Cancel.
                local_db_trans.SetServerSettingByKey(Models.DB.ServerSetting.Key.api_login, newSetting.api._login);
                // Any nonzero ErrorNo counts as failure here, negative values included, unlike the
                // greater-than-zero checks in the test methods.
                if(local_db_trans.ErrorNo != 0)
                {
                    XtraMessageBox.Show(new Models.Error(local_db_trans.ErrorNo, local_db_trans.ErrorDescription).ToString());
                    this.btn_save.Enabled = true;
                    return;
                }

                label_saved.Visible = true;
                timer3.Enabled = true;
                timer3.Start();
                // Setting OK closes the form when it was opened with ShowDialog, so the saved
                // label stays visible only if the form is still open.
                DialogResult = DialogResult.OK;
            }
            this.btn_save.Enabled = true;
        }

        private void frm_connection_settings_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}

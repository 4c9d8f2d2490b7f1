/*
 * Drives the settings picker in the running main window and the dialogs it opens, then checks what
 * each dialog leaves behind. It checks the cash server id and the API login in server_setting, the
 * API timeout and backup settings in the encrypted connection file, and the version on the about
 * window. Pick opens the picker and returns the chosen dialog, and F gives a form's control field
 * as dynamic so editor properties such as EditValue or TimeSpan are set without naming their
 * types. Each dialog is saved through its own btn_save_Click, and saved state is read only after
 * the test has waited for the dialog to close.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GarviDex.Forms;
using GarviDex.Global;
using GarviDex.Global.Settings;
using GarviDex.Models.SYS;
using Xunit;

namespace GarviDex.Tests
{
    /// <summary>The settings picker (btn_sync_setting) and the dialogs it opens, saved through their own save buttons.</summary>
    [Collection(Bridge.Collection)]
    public class SettingsTests
    {
        readonly Bridge bridge;
        public SettingsTests(Bridge bridge) { this.bridge = bridge; }

        /// <summary>
        /// The picker button's handler goes through OnUiLater and the picker is then looked up with
        /// Shown. Its shared choose handler gets the chosen button as sender, which decides the
        /// dialog that Shown&lt;T&gt; then returns.
        /// </summary>
        static T Pick<T>(Bridge bridge, string button) where T : Form
        {
            bridge.OnUiLater("btn_sync_setting_Click", null, EventArgs.Empty);
            var select = Bridge.Shown<frm_setting_select>();
            Bridge.On(select, "choose", Bridge.Field<Control>(select, button), EventArgs.Empty);
            return Bridge.Shown<T>();
        }

        static dynamic F(Form form, string name) => Bridge.Field<object>(form, name);

        [Fact]
        public void App_settings_save_the_server_id_into_the_database_and_the_hub_restarts()
        {
            var form = Pick<frm_app_setting>(bridge, "btn_app_setting");
            // The dialog opens with the TCP port the hub uses in this run, Bridge.HubPort.
            Assert.Equal(Bridge.HubPort, Convert.ToInt32(Bridge.Ui(() => (object)F(form, "edit_tcp_port").EditValue)));
            Bridge.Ui(() => F(form, "edit_cash_server_id").EditValue = 7L);
            Bridge.On(form, "btn_save_Click", null, EventArgs.Empty);
            Bridge.WaitFor(() => Bridge.Ui(() => Application.OpenForms.OfType<frm_app_setting>().Count()) == 0, "dialog closed");

            // The id entered as 7L is kept as text in value_, so it reads back as "7".
            Assert.Equal("7", bridge.Scalar("SELECT value_ FROM server_setting WHERE key_ = 'cash_server_id'"));
            // The hub's stop message in the log shows the restart began; a till connecting
            // afterwards shows the hub listens again, and that connection is dropped at once.
            Bridge.WaitFor(() => bridge.Log.Contains("TCP Server Остановлен."), "hub stopped and started again");
            var (connection, hub) = Bridge.Till();
            connection.Dispose();
        }

        [Fact]
        public void An_empty_version_table_shows_the_database_as_out_of_date()
        {
            // The tests share one database, so in finally the row is put back with the same
            // version_no and InitDbInfo runs again, leaving the database info as it was for later
            // tests.
            bridge.Sql("DELETE FROM tecdoc_version WHERE version_no = CAST(@v AS INTEGER)", "133");
            try
            {
                bridge.OnUi("InitDbInfo");   // as the start and the saved connection settings load the database info
                Assert.Contains("Версия БД устаела.", bridge.Log);
            }
            finally
            {
                bridge.Sql("INSERT INTO tecdoc_version (id_tecdoc_version, version_no) VALUES (1, CAST(@v AS INTEGER))", "133");
                bridge.OnUi("InitDbInfo");
            }
        }

        [Fact]
        public void Connection_settings_test_the_database_and_the_api_and_save_the_file()
        {
            var form = Pick<frm_connection_settings>(bridge, "btn_conn_setting");
            Assert.Equal(bridge.Api.Prefix, Bridge.Ui(() => (string)F(form, "edit_api_base_url").Text));

            Bridge.On(form, "btn_local_test_conn_Click", null, EventArgs.Empty);
            Assert.True(Bridge.Ui(() => (bool)F(form, "label_local_db_tested").Visible));
            // Session.ID is emptied so the API test has to log in again; the count of /auth/login
            // requests taken first tells that new request from earlier ones.
            int logins = bridge.Api.Requests.Count(r => r.Path == "/auth/login");
            Session.ID = "";
            Bridge.On(form, "btn_api_test_conn_Click", null, EventArgs.Empty);
            Bridge.WaitFor(() => bridge.Api.Requests.Count(r => r.Path == "/auth/login") > logins, "API login tried");

            Bridge.Ui(() => F(form, "edit_spin_api_timeout").EditValue = 45m);
            Bridge.On(form, "btn_save_Click", null, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, Bridge.Ui(() => form.DialogResult));
            Bridge.WaitFor(() => Bridge.Ui(() => !form.Visible), "dialog closed");

            // The 45m set on the spin editor is read back from the encrypted connection file as
            // 45.
            Assert.Equal(45, IOwithEncrypt<ConnectionSettingModel>.Read(Setting.path_connection).api.timeout);
            Assert.Equal(Bridge.ApiLogin, bridge.Scalar("SELECT value_ FROM server_setting WHERE key_ = 'api_login'"));
        }

        [Fact]
        public void Backup_settings_are_saved_with_the_connection_file_and_about_shows_the_version()
        {
            var form = Pick<frm_backup_settings>(bridge, "btn_backup_setting");
            // Bridge.Ui takes a function, so the block returns 0 after setting the path, a 2 hour
            // interval and auto backup off.
            Bridge.Ui(() => { F(form, "edit_path").Text = bridge.Folder; F(form, "edit_timespan_interval").TimeSpan = TimeSpan.FromHours(2); F(form, "toggle_auto_backup").IsOn = false; return 0; });
            Bridge.On(form, "btn_save_Click", null, EventArgs.Empty);
            Bridge.WaitFor(() => Bridge.Ui(() => !form.Visible), "dialog closed");

            var saved = IOwithEncrypt<ConnectionSettingModel>.Read(Setting.path_connection).db_backup;
            Assert.Equal((bridge.Folder, TimeSpan.FromHours(2), false), (saved.path, saved.interval, saved.auto_backup));

            var about = Pick<frm_about>(bridge, "btn_about");
            Assert.Contains("1.0.0", Bridge.Ui(() => (string)F(about, "lbl_version").Text));
            Bridge.On(about, "btn_close_Click", null, EventArgs.Empty);
        }
    }
}

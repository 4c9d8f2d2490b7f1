/*
 * Starts the installed program once per test through the shared Till fixture and checks what its
 * scripted user reported, key by key, in the dictionary that Start returns. Each test first
 * prepares the state the start depends on: the encrypted connection settings file (present or
 * deleted) and the database's version row, and sometimes a server setting or an update server. The
 * fixture is shared, so the version row is common state; each test sets it to 133 before starting.
 */
using System.IO;
using SybeTo.Global;
using SybeTo.Models.SYS;
using Xunit;

namespace SybeTo.Tests
{
    /// <summary>
    /// Tests in one xunit collection share a single Till instance and do not run in parallel with
    /// each other.
    /// </summary>
    [Collection(Till.Collection)]
    public class StartTests
    {
        readonly Till till;

        public StartTests(Till till)
        {
            this.till = till;
        }

        /// <summary>
        /// Each test either deletes this file before starting or writes it before starting.
        /// </summary>
        string SettingsFile => Path.Combine(till.Folder, "connection.json");

        /// <summary>The connection settings as the dialog saves them, written through 001's encrypted file class.</summary>
        void WriteConnectionSettings()
        {
            // Write returns false when it fails, so the assertion stops the test before a start
            // that would have no settings to read.
            Assert.True(IOwithEncrypt<ConnectionSettingModel>.Write(new ConnectionSettingModel
            {
                local_db = new LocalDbConnectionSettingModel { data_source = "localhost", port = 3050, database = till.Database, user_id = "SYSDBA", password = Till.DbPassword, connection_timeout = 10 }
            }, SettingsFile));
        }

        [Fact]
        public void ConnectionSettings_SavedByTheFirstStartDialog_AreReadBackFromTheirEncryptedFile()
        {
            // Without the file, the "first start" script answers the opening message and fills in
            // the connection dialog.
            File.Delete(SettingsFile);
            till.SetDbVersion(133);

            var seen = till.Start("first start");

            Assert.Equal("shown", seen["connection_dialog"]);
            // The saved file must not hold the database path or user name in plain text.
            Assert.DoesNotContain(till.Database, seen["settings_file"]);
            Assert.DoesNotContain("SYSDBA", seen["settings_file"]);
            // The agent joins what was read back with ';': source, port, database, user, password.
            Assert.Equal("localhost;3050;" + till.Database + ";SYSDBA;" + Till.DbPassword, seen["connection_read"]);
        }

        [Fact]
        public void Login_AcceptsTheSeededUser_AndRefusesAWrongPassword()
        {
            WriteConnectionSettings();
            till.SetDbVersion(133);

            var seen = till.Start("started");

            // The password "9999" leaves the error label shown, the login open and no user (id 0).
            Assert.Equal("error shown True, login open True, user 0", seen["wrong_password"]);
            Assert.Equal("user 1 Administrator", seen["login"]);
            Assert.Contains("btn_Sale", seen["main_buttons"]);
        }

        [Fact]
        public void DatabaseVersionGate_LetsAnEqualVersionIn_RefusesAnOlderDatabase_AsksForANewerOne()
        {
            WriteConnectionSettings();
            try
            {
                till.SetDbVersion(133);
                // An equal version goes straight to the login with no message.
                Assert.Equal("login", till.Start("version equal")["gate"]);

                till.SetDbVersion(132); // the program is newer than the database: refused
                var newer = till.Start("version app newer");
                Assert.Equal("message with 1 button(s)", newer["gate"]);
                // With one button there is no way on, so no login follows.
                Assert.False(newer.ContainsKey("after_continue_login"));

                till.SetDbVersion(134); // the program is older: the user may cancel or go on
                var older = till.Start("version app older, cancel");
                Assert.Equal("message with 2 button(s)", older["gate"]);
                Assert.False(older.ContainsKey("after_continue_login"));
                // A scenario ending in "continue" answers OK and then waits for the login.
                Assert.Equal("shown", till.Start("version app older, continue")["after_continue_login"]);
            }
            finally
            {
                // Restores the version even after a failed assertion, for the other tests sharing
                // the fixture.
                till.SetDbVersion(133);
            }
        }

        [Fact]
        public void UpdateCheck_ShowsTheUpdateIcon_WhenTheUpdateServerHasANewerVersion()
        {
            WriteConnectionSettings();
            till.SetDbVersion(133);
            // Listens at the address the fixture wrote into the install's update_server setting;
            // disposed after the start.
            using (var server = new Ixdator.Tests.UpdateServer(address: Till.UpdateServer))
            {
                server.Publish("pos", Ixdator.Tests.UpdateServer.NewFolder(), appVersion: "010001");

                Assert.Equal("shown", till.Start("update check")["update_icon"]);
            }
        }

        [Fact]
        public void ServerSettings_AreReadFromTheDatabase()
        {
            WriteConnectionSettings();
            till.SetDbVersion(133);
            // Only tcp_port is changed; the host and api_login values come from the seeded data.
            till.SetServerSetting("tcp_port", "18095");

            var seen = till.Start("started");

            Assert.Contains("tcp_host:127.0.0.1", seen["server_settings"]);
            Assert.Contains("tcp_port:18095", seen["server_settings"]);
            Assert.Contains("api_login:store1", seen["server_settings"]);
        }
    }
}

/*
 * Drives the update tab of the running main window: the check against a local UpdateServer, update
 * all, and what the tills hear after the database update. The window's private UpdateListMain is
 * read through Listed and replaced by reflection so a test starts from a known list. Idle, meaning
 * the check button is enabled, marks that no check or update is running. Each test first waits for
 * Idle so a check still running cannot overwrite the list it sets. Tills join through Bridge.Till
 * and report their version with SendStatus.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarviDex.Models.SYS;
using GarviDex.Models.WelvobexHub;
using Microsoft.AspNet.SignalR.Client;
using Newtonsoft.Json;
using Xunit;

namespace GarviDex.Tests
{
    /// <summary>
    /// The update check against the update server stand-in (App.config's update_server, served by
    /// UpdateServer while a test runs), and "update all" when the updater can't be had.
    /// </summary>
    [Collection(Bridge.Collection)]
    public class UpdateTests
    {
        readonly Bridge bridge;
        public UpdateTests(Bridge bridge) { this.bridge = bridge; }

        bool Idle() => Bridge.Ui(() => bridge.Control<Control>("btn_check_updates").Enabled);

        /// <summary>
        /// The field is read by reflection on each use, so it sees whichever list the window holds
        /// at that moment.
        /// </summary>
        List<UpdateGrid> Listed => (List<UpdateGrid>)typeof(frm_main).GetField("UpdateListMain", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Program.MainForm);

        [Fact]
        public void Update_check_lists_the_app_update_and_each_connected_till_with_an_older_version()
        {
            using (var server = new Ixdator.Tests.UpdateServer())
            {
                server.Publish("cashserver", Ixdator.Tests.UpdateServer.NewFolder(), appVersion: "010001");
                server.Publish("pos", Ixdator.Tests.UpdateServer.NewFolder(), appVersion: "010100");
                var (connection, hub) = Bridge.Till();
                using (connection)
                {
                    // Of these two tills only one may be listed, and the assertion below expects
                    // 71, the one reporting the lower version.
                    Assert.True(hub.Invoke("SendStatus", new ClientInfo { id = 71, version = 10000, status = ClientStatus.IsWaiting, app = App.POS }).Wait(20000));
                    Assert.True(hub.Invoke("SendStatus", new ClientInfo { id = 72, version = 10100, status = ClientStatus.IsWaiting, app = App.POS }).Wait(20000));
                    // A check already running is allowed to finish first, for up to 120 seconds.
                    Bridge.WaitFor(Idle, "no update check running", 120);

                    bridge.OnUi("btn_check_updates_Click", null, EventArgs.Empty);
                    // Waiting first for the button to become disabled keeps the next wait from
                    // passing before the check has begun.
                    Bridge.WaitFor(() => !Idle(), "check started", 10);
                    Bridge.WaitFor(Idle, "check finished", 120);
                }
            }

            var app = Listed.Single(u => u.project == UpdateProject.App);
            Assert.Equal("1.0.0 -> 1.0.1", app.old_ver + " -> " + app.new_ver);
            var till = Listed.Single(u => u.project == UpdateProject.Pos && (u.pos_id == 71 || u.pos_id == 72));
            Assert.Equal("71: 1.0.0 -> 1.1.0", till.pos_id + ": " + till.old_ver + " -> " + till.new_ver);
            // The assertion uses Same rather than Equal because the grid is bound to the very list
            // instance the window holds.
            Assert.Same(Listed, Bridge.Ui(() => bridge.Control<DevExpress.XtraGrid.GridControl>("grid_updates").DataSource)); // the update tab's grid
        }

        [Fact]
        public void Update_all_with_an_app_update_keeps_the_list_for_the_next_start_and_reports_the_missing_updater()
        {
            Assert.False(File.Exists(Path.Combine(bridge.Folder, "_updater.exe"))); // else the app update would start it and exit
            Bridge.WaitFor(Idle, "no update check running", 120);
            var list = new List<UpdateGrid> { new UpdateGrid { name = "app", project = UpdateProject.App, old_ver = "1.0.0", new_ver = "1.0.1", status = UpdateStatus.Wait } };
            // Only an app update is queued, so update all goes to the updater.
            typeof(frm_main).GetField("UpdateListMain", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Program.MainForm, list);

            bridge.OnUi("btn_update_all_Click", null, EventArgs.Empty);

            // The log text 7001 marks the updater error, and the list is then kept in upd.json.
            Bridge.WaitFor(() => bridge.Log.Contains("7001"), "updater error reported", 60);
            var kept = JsonConvert.DeserializeObject<UpdateGrid[]>(File.ReadAllText(Path.Combine(bridge.Folder, "upd.json")));
            Assert.Equal(UpdateProject.App, kept.Single().project);
            Assert.True(Idle());
            Assert.True(Bridge.Ui(() => bridge.Control<Control>("btn_sync").Enabled));
            // The failed update leaves no updater file behind either.
            Assert.False(File.Exists(Path.Combine(bridge.Folder, "_updater.exe")));
        }

        [Fact]
        public void After_the_database_update_the_tills_hear_the_begin_update_command_at_each_of_the_five_sends()
        {
            Bridge.WaitFor(Idle, "no update check running", 120);
            var list = new List<UpdateGrid> { new UpdateGrid { name = "pos", project = UpdateProject.Pos, pos_id = 73, old_ver = "1.0.0", new_ver = "1.1.0", status = UpdateStatus.Wait } };
            typeof(frm_main).GetField("UpdateListMain", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Program.MainForm, list);
            var commands = new System.Collections.Concurrent.ConcurrentQueue<Command>();
            var (connection, hub) = Bridge.Till();
            using (connection)
            {
                // Every command the till gets is queued, so the count below picks BeginUpdate out
                // from any others.
                hub.On<ServerStatusModel>("getCommand", s => commands.Enqueue(s.command));
                // as the database update's OnFinish calls it, on the update thread
                typeof(frm_main).GetMethod("UpdPersistent_AfterChecking", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Program.MainForm, null);
            }
            Assert.Equal(5, commands.Count(c => c == Command.BeginUpdate));
            Assert.Equal(UpdateStatus.Ok, list.Single().status);
        }

        [Fact]
        public void Update_all_while_a_sync_runs_waits_for_the_sync_and_goes_on()
        {
            Bridge.WaitFor(Idle, "no update check running", 120);
            // Split gives one more part than there are 7001 markers: a log with two markers gives
            // 3 parts, so a higher count means a new report.
            int Reported() => bridge.Log.Split(new[] { "7001" }, StringSplitOptions.None).Length;
            int before = Reported();
            var list = new List<UpdateGrid> { new UpdateGrid { name = "app", project = UpdateProject.App, old_ver = "1.0.0", new_ver = "1.0.1", status = UpdateStatus.Wait } };
            typeof(frm_main).GetField("UpdateListMain", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Program.MainForm, list);
            dynamic toggle = bridge.Control<object>("toggle_switch_auto_sync");
            try
            {
                Bridge.Ui(() => { toggle.IsOn = true; return 0; });
                // Queued together: the sync that the button starts still runs when the update stops it.
                bridge.OnUiLater("btn_sync_Click", null, EventArgs.Empty);
                bridge.OnUiLater("btn_update_all_Click", null, EventArgs.Empty);
                // The wait runs on another thread so Wait can bound it at 90 seconds.
                var updated = System.Threading.Tasks.Task.Run(() => Bridge.WaitFor(() => Reported() > before, "update went on after the sync", 60));
                Assert.True(updated.Wait(TimeSpan.FromSeconds(90)), "the window answers again"); // a failed WaitFor throws here
            }
            finally
            {
                Program.MainForm.BeginInvoke((Action)(() => toggle.IsOn = false)); // a UI thread still waiting would block Invoke
                // The sync must have ended before the next test, and Idle then shows the update is
                // over too.
                Bridge.WaitFor(() => !Program.MainForm.Sync_IsRunning, "sync finished");
            }
            Assert.True(Idle());
        }
    }
}

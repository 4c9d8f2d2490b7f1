using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarviDex.Models.SYS;
using Newtonsoft.Json;
using Xunit;

namespace GarviDex.Tests
{
    /// <summary>
    /// Job 5: the update manifests and the updater live at fixed addresses off this machine, so the check and the
    /// app update end in their failure paths; these must report and give the buttons back.
    /// </summary>
    [Collection(Bridge.Collection)]
    public class UpdateTests
    {
        readonly Bridge bridge;
        public UpdateTests(Bridge bridge) { this.bridge = bridge; }

        bool Idle() => Bridge.Ui(() => bridge.Control<Control>("btn_check_updates").Enabled);

        [Fact]
        public void Update_check_without_the_update_server_reports_its_errors_and_lists_nothing()
        {
            Bridge.WaitFor(Idle, "no update check running", 120);
            int before = bridge.Log.Length;

            bridge.OnUi("btn_check_updates_Click", null, EventArgs.Empty);
            Bridge.WaitFor(() => !Idle(), "check started", 10);
            Bridge.WaitFor(Idle, "check finished", 120);

            string log = bridge.Log.Substring(Math.Min(before, bridge.Log.Length));
            Assert.Contains("6001", log);
            Assert.Contains("6002", log);
            Assert.Contains("6003", log);
            Assert.Empty((List<UpdateGrid>)typeof(frm_main).GetField("UpdateListMain", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Program.MainForm));
            Assert.False(Bridge.Ui(() => bridge.Control<Control>("btn_update_all").Visible));
        }

        [Fact]
        public void Update_all_with_an_app_update_keeps_the_list_for_the_next_start_and_reports_the_missing_updater()
        {
            Assert.False(File.Exists(Path.Combine(bridge.Folder, "_updater.exe"))); // else the app update would start it and exit
            Bridge.WaitFor(Idle, "no update check running", 120);
            var list = new List<UpdateGrid> { new UpdateGrid { name = "app", project = UpdateProject.App, old_ver = "1.0.0", new_ver = "1.0.1", status = UpdateStatus.Wait } };
            typeof(frm_main).GetField("UpdateListMain", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Program.MainForm, list);

            bridge.OnUi("btn_update_all_Click", null, EventArgs.Empty);

            Bridge.WaitFor(() => bridge.Log.Contains("7001"), "updater error reported", 60);
            var kept = JsonConvert.DeserializeObject<UpdateGrid[]>(File.ReadAllText(Path.Combine(bridge.Folder, "upd.json")));
            Assert.Equal(UpdateProject.App, kept.Single().project);
            Assert.True(Idle());
            Assert.True(Bridge.Ui(() => bridge.Control<Control>("btn_sync").Enabled));
            Assert.False(File.Exists(Path.Combine(bridge.Folder, "_updater.exe")));
        }
    }
}

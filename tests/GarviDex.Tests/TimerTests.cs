/*
 * Calls the main window's timer and tray handlers directly on the UI thread through the shared
 * Bridge fixture, instead of waiting for their intervals. Each test then watches one effect: a
 * backup file gbak can restore, promo cancellations posted to the stub API and flagged in the
 * database, a stale till removed from Server.ConnectedCashes, session prolong followed by a new
 * login, and hiding to the tray. Results of background work are polled with Bridge.WaitFor. The
 * backup test turns its settings back off in a finally block.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GarviDex.Global.Settings;
using GarviDex.Models.WelvobexHub;
using Xunit;

namespace GarviDex.Tests
{
    /// <summary>The bridge's timers (backup, promo queue, expired tills, session prolong) and the tray.</summary>
    [Collection(Bridge.Collection)]
    public class TimerTests
    {
        readonly Bridge bridge;
        public TimerTests(Bridge bridge) { this.bridge = bridge; }

        [Fact]
        public void Backup_timer_writes_a_backup_that_gbak_restores()
        {
            string folder = Path.Combine(bridge.Folder, "backup");
            Directory.CreateDirectory(folder);
            // A one-second interval makes the backup fire almost at once after
            // InitializeBackupTimer reads these settings.
            var backup = Setting.GetConnection().db_backup;
            backup.path = folder;
            backup.interval = TimeSpan.FromSeconds(1);
            backup.auto_backup = true;
            try
            {
                bridge.OnUi("InitializeBackupTimer");
                // Waits for a non-empty .fbk, since the file can exist before any data is in it.
                Bridge.WaitFor(() => Directory.GetFiles(folder, "*.fbk").Any(f => new FileInfo(f).Length > 0), "backup file", 60);
            }
            finally
            {
                // Runs even on failure: reinitialises the timer with auto_backup off.
                backup.auto_backup = false;
                bridge.OnUi("InitializeBackupTimer");
            }
            // Reads the window's private is_backup_process flag by reflection; waiting for false
            // keeps gbak from reading a file still being written.
            Bridge.WaitFor(() => !(bool)typeof(frm_main).GetField("is_backup_process", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Program.MainForm), "backup done");

            // With several backups present, the first by name is restored.
            string file = Directory.GetFiles(folder, "*.fbk").OrderBy(f => f).First();
            string restored = Path.Combine(bridge.Folder, "restored.fdb");
            // gbak -c creates a new database at restored on localhost from the backup, with the
            // password from FB_PASSWORD or else "masterkey".
            var gbak = Process.Start(new ProcessStartInfo("gbak", $"-c -user SYSDBA -password {Environment.GetEnvironmentVariable("FB_PASSWORD") ?? "masterkey"} \"{file}\" \"localhost:{restored}\"") { UseShellExecute = false });
            // Fails if gbak runs past 60 seconds or exits with a non-zero code.
            Assert.True(gbak.WaitForExit(60000) && gbak.ExitCode == 0, "gbak restores the backup");
        }

        [Fact]
        public void Promo_queue_timer_sends_the_pending_cancellations_and_marks_them_sent()
        {
            bridge.Api.Answers["/PromoBonus/cancelPayment"] = r => (200, "{\"ok\":true,\"result\":{\"row_affected\":1}}");
            bridge.Sql("INSERT INTO promo_bonus_opr (uuid) VALUES (@v)", "c0ffee00-0000-0000-0000-000000000001");

            // One tick; the send and the update of is_sent are then polled for.
            bridge.OnUi("timer_cancel_queue_cheques_Tick", null, EventArgs.Empty);

            Bridge.WaitFor(() => Convert.ToInt32(bridge.Scalar("SELECT is_sent FROM promo_bonus_opr WHERE uuid = 'c0ffee00-0000-0000-0000-000000000001'")) == 1, "cancellation marked sent");
            // The last cancelPayment request's body must name the queued uuid.
            Assert.Contains("c0ffee00-0000-0000-0000-000000000001", bridge.Api.Requests.Last(r => r.Path == "/PromoBonus/cancelPayment").Body);
        }

        [Fact]
        public void A_till_silent_for_longer_than_TCPConnExpirTimer_is_dropped_from_the_list()
        {
            var (connection, hub) = Bridge.Till();
            using (connection)
            {
                Assert.True(hub.Invoke("SendStatus", new ClientInfo { id = 61, version = 10203, status = ClientStatus.IsWorking, app = App.POS }).Wait(20000));
                Assert.True(hub.Invoke("SendStatus", new ClientInfo { id = 62, version = 10203, status = ClientStatus.IsWorking, app = App.POS }).Wait(20000));
                // Both tills must be listed before one is backdated, or the check below would
                // prove nothing.
                Bridge.WaitFor(() => Server.ConnectedCashes.Values.Count(t => t.operating_cash_id == 61 || t.operating_cash_id == 62) == 2, "both tills listed");

                var silent = Server.ConnectedCashes.Values.Single(t => t.operating_cash_id == 61);
                // last_update becomes one second older than TCPConnExpirTimer allows, so till 61
                // is expired while 62 stays fresh. The removal is left to the server's own check,
                // hence the wait of 10.
                silent.last_update = DateTime.Now - Properties.Settings.Default.TCPConnExpirTimer - TimeSpan.FromSeconds(1);

                Bridge.WaitFor(() => Server.ConnectedCashes.Values.All(t => t.operating_cash_id != 61), "till 61 dropped", 10);
                // Till 62 stays, so only the expired entry was removed.
                Assert.Contains(Server.ConnectedCashes.Values, t => t.operating_cash_id == 62);
            }
        }

        [Fact]
        public void Session_timer_prolongs_and_after_a_refused_prolong_tries_again_then_logs_in()
        {
            bridge.Api.Answers["/auth/prolong"] = r => (200, "{\"ok\":true,\"result\":true}");
            Session.ID = "S-live";
            bridge.OnUi("session_life_timer_Tick", null, EventArgs.Empty);
            Bridge.WaitFor(() => bridge.Api.Requests.Any(r => r.Path == "/auth/prolong" && r.Session == "S-live"), "prolong sent");
            // A successful prolong keeps the session id unchanged.
            Assert.Equal("S-live", Session.ID);

            bridge.Api.Answers["/auth/prolong"] = r => (401, "");
            // Marks where this tick's requests start, so Skip(calls) looks only at them.
            int calls = bridge.Api.Requests.Count;
            bridge.OnUi("session_life_timer_Tick", null, EventArgs.Empty);
            Bridge.WaitFor(() => bridge.Api.Requests.Skip(calls).Any(r => r.Path == "/auth/login"), "logged in again");
            // Distinct collapses repeated prolongs, and Take(2) keeps order: a prolong came first,
            // then a login.
            Assert.Equal(new[] { "/auth/prolong", "/auth/login" }, bridge.Api.Requests.Skip(calls).Select(r => r.Path).Distinct().Take(2));
            // The login stored a new, non-empty session id other than "S-live".
            Bridge.WaitFor(() => !string.IsNullOrEmpty(Session.ID) && Session.ID != "S-live", "new session");
        }

        [Fact]
        public void Closing_hides_to_the_tray_show_brings_it_back_and_exit_asks_first()
        {
            var form = Program.MainForm;
            // A user close (CloseReason.UserClosing) is expected to hide the window and show the
            // tray icon rather than close.
            bridge.OnUi("frm_main_FormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false));
            Assert.False(Bridge.Ui(() => form.Visible));
            Assert.True(Bridge.Ui(() => bridge.Control<NotifyIcon>("tray_icon").Visible));

            bridge.OnUi("menu_show_form_Click", null, EventArgs.Empty);
            Assert.True(Bridge.Ui(() => form.Visible && form.WindowState == FormWindowState.Normal));

            // OnUiLater because the exit question is modal and would block the call; Bridge.Answer
            // then presses No.
            bridge.OnUiLater("menu_exit_Click", null, EventArgs.Empty);
            Bridge.Answer(DialogResult.No);
            Bridge.WaitFor(() => Bridge.Ui(() => Application.OpenForms.Cast<Form>().All(f => f.GetType().Name != "MessageBoxForm")), "question closed");
            // After No the window is still shown and its handle still exists, so the program kept
            // running.
            Assert.True(Bridge.Ui(() => form.Visible && form.IsHandleCreated));
            typeof(frm_main).GetField("minimizing", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, true);
        }
    }
}

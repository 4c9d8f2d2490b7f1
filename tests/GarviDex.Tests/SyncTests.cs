/*
 * Runs the main window's sync and its parts against the test database and the API listener, and
 * checks how each ends. SyncInfos subscribes a till's hub proxy to getCommand and queues the sync
 * state of each ServerSyncinfo message, so a test can take Syncing and then the final state in
 * order, with a timeout. The pulls are called directly on a new SynchronizationPersistent after
 * the listener's answer for their path is set. DBConnection's transaction rule and the decimal SQL
 * text are checked on their own, and the auto-sync test turns the switch off in finally and waits
 * until no sync runs.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Forms;
using GarviDex.Global;
using GarviDex.Global.Settings;
using GarviDex.Models.SYS;
using GarviDex.Models.WelvobexHub;
using Microsoft.AspNet.SignalR.Client;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GarviDex.Tests
{
    /// <summary>
    /// Sync. Its first step (BeginSync) is SQL of another dialect (unquoted "_id" is no Firebird identifier),
    /// so every run ends there: with its own message in the log and HasError for the tills, not a crash.
    /// </summary>
    [Collection(Bridge.Collection)]
    public class SyncTests
    {
        readonly Bridge bridge;
        public SyncTests(Bridge bridge) { this.bridge = bridge; }

        static BlockingCollection<TcpSyncState> SyncInfos(IHubProxy hub)
        {
            var states = new BlockingCollection<TcpSyncState>();
            // The handler must be registered before the sync starts, or the Syncing message is
            // missed. Other commands are ignored, and the model arrives as a JObject that is
            // converted to TcpSyncResult.
            hub.On<ServerStatusModel>("getCommand", s =>
            {
                if (s.command == Command.ServerSyncinfo)
                    states.Add(((JObject)s.model).ToObject<TcpSyncResult>().state);
            });
            return states;
        }

        [Fact]
        public void Sync_button_ends_at_the_first_step_with_its_message_and_the_tills_hear_HasError()
        {
            var (connection, hub) = Bridge.Till();
            using (connection)
            {
                var states = SyncInfos(hub);

                bridge.OnUi("btn_sync_Click", null, EventArgs.Empty);

                // TryTake returns false when nothing arrives within 20 or 30 seconds, so a sync
                // that never reports fails the test instead of hanging it.
                Assert.True(states.TryTake(out var started, 20000));
                Assert.True(states.TryTake(out var finished, 30000));
                Assert.Equal(new[] { TcpSyncState.Syncing, TcpSyncState.HasError }, new[] { started, finished });
                Assert.Contains("На этапе синхронизации данных произошла ошибка", bridge.Log);
                Assert.False(Program.MainForm.Sync_IsRunning);
                Assert.True(Bridge.Ui(() => bridge.Control<Control>("btn_sync").Enabled));
            }
        }

        [Fact]
        public void Decimals_for_sync_sql_have_a_point_and_no_group_separator_in_any_culture()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // The thread's culture is switched to one with comma decimals and point grouping;
                // ToSQLString must still give invariant text.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE"); // 1.234,5
                Assert.Equal("1234.5", 1234.5m.ToSQLString());
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void Stock_quantities_from_the_api_are_committed_when_no_sync_period_is_open()
        {
            // There is one balance row: item 1002 in stock 7 with quantity 12.5. The answer maps a
            // request to a status code and a JSON body.
            bridge.Api.Answers["/app/api/sync/balance"] = r => (200, "{\"ok\":true,\"result\":[{\"item_id\":1002,\"stock_id\":7,\"quantity\":12.5,\"last_update\":1765000000}]}");
            var sync = new GarviDex.Persistents.Sync.SynchronizationPersistent();
            Assert.True(sync.PullCurrentQuantity().Wait(30000), "quantities pulled");
            // The API's stock_id is stored as items_quantities.warehouse_id.
            Assert.Equal(12.5m, Convert.ToDecimal(bridge.Scalar("SELECT quantity FROM items_quantities WHERE item_id = 1002 AND warehouse_id = 7")));
        }

        [Fact]
        public void An_item_page_without_a_result_ends_the_item_pull()
        {
            // The page has a null result, next_offset 0 and total 0, and the item pull must end on
            // it.
            bridge.Api.Answers["/app/api/sync/item"] = r => (200, "{\"ok\":true,\"result\":null,\"next_offset\":0,\"total\":0}");
            var sync = new GarviDex.Persistents.Sync.SynchronizationPersistent();
            Assert.True(sync.PullItem().Wait(30000), "items pulled");   // a fault would come out of Wait
        }

        [Fact]
        public void A_connection_whose_transaction_ended_refuses_further_statements_until_a_new_one()
        {
            var conn = new GarviDex.Connection.DBConnection();
            Assert.True(conn.OpenConnection(0));
            try
            {
                Assert.True(conn.StartTransact());
                // WHERE 1 = 0 matches no row, so the statement runs without changing data.
                conn.SQL = "UPDATE tecdoc_version SET version_no = version_no WHERE 1 = 0";
                Assert.True(conn.CommitTransact());
                // Once the transaction is committed, Execute fails with ErrorNo 1001 until
                // StartTransact opens a new one. After that the same SQL runs and is rolled back.
                Assert.False(conn.Execute());
                Assert.Equal(1001, conn.ErrorNo);
                Assert.True(conn.StartTransact());
                Assert.True(conn.Execute());
                Assert.True(conn.RollBackTransact());
            }
            finally { conn.CloseConnection(); }
        }

        [Fact]
        public void Auto_sync_switch_and_interval_are_saved_and_the_timer_runs_the_sync()
        {
            var (connection, hub) = Bridge.Till();
            using (connection)
            {
                var states = SyncInfos(hub);
                dynamic interval = bridge.Control<object>("edit_timespan_sync_interval");
                dynamic toggle = bridge.Control<object>("toggle_switch_auto_sync");
                try
                {
                    // A 2 second interval lets the timer start a sync well within the 20 second
                    // wait below.
                    Bridge.Ui(() => { interval.TimeSpan = TimeSpan.FromSeconds(2); toggle.IsOn = true; return 0; });

                    Assert.True(states.TryTake(out var started, 20000), "a sync started by the timer");
                    Assert.Equal(TcpSyncState.Syncing, started);
                    var saved = IOwithEncrypt<SyncSettingModel>.Read(Setting.path_synchronization, false);
                    Assert.True(saved.AutoSync);
                    // The interval is saved in milliseconds, so 2 seconds become 2000.
                    Assert.Equal(2000, saved.SyncInterval);
                }
                finally
                {
                    Bridge.Ui(() => { toggle.IsOn = false; return 0; });
                    Bridge.WaitFor(() => !Program.MainForm.Sync_IsRunning, "sync finished");
                }
            }
        }
    }
}

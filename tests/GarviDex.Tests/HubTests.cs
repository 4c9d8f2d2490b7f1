/*
 * Drives the bridge's SignalR hub through a till's client connection from Bridge.Till and checks
 * what the hub does with each call. Status reports show up in the connected-tills grid, and
 * "/info" is answered by the bridge itself. Other requests go to the stub HTTP API (Bridge.Api)
 * after a login, and API errors come back inside the TCPResult. UI buttons push getCommand to the
 * till, and a desk status in error stops forwarding. All tests share one Bridge through the xUnit
 * collection, so session, stub answers and database rows carry over between them; the desk-status
 * test puts back what it changes in a finally block.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GarviDex.Global.Settings;
using GarviDex.Models.WelvobexHub;
using Microsoft.AspNet.SignalR.Client;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GarviDex.Tests
{
    /// <summary>
    /// A till's real SignalR client against 002's hub, with 002 started as its user starts it (see Bridge).
    /// </summary>
    [Collection(Bridge.Collection)]
    public class HubTests
    {
        /// <summary>
        /// The one Bridge fixture of the collection, injected by xUnit into every test class that
        /// names Bridge.Collection.
        /// </summary>
        readonly Bridge bridge;
        public HubTests(Bridge bridge) { this.bridge = bridge; }

        /// <summary>
        /// A single-id order query with limit 10; the stub in the forwarded-request test reads
        /// ids[0] from the body it receives to build its reply.
        /// </summary>
        static TCPRequest OrdersOf(long id) => new TCPRequest
        {
            controller = ApiController.DocOrderDelivery,
            method = "Get",
            model = new { ids = new[] { id }, limit = 10 }
        };

        [Fact]
        public void SendStatus_shows_the_till_in_the_connected_tills_grid()
        {
            // Every test disposes its connection at the end of its using block, so no till stays
            // connected after it.
            var (connection, hub) = Bridge.Till();
            using (connection)
            {
                // Wait(20000) bounds the call to 20 seconds: a timeout fails the assertion instead
                // of hanging. The version 10203 is expected back in the grid as "1.2.3".
                Assert.True(hub.Invoke("SendStatus", new ClientInfo { id = 41, version = 10203, status = ClientStatus.IsWorking, app = App.POS }).Wait(20000));

                // The grid's DataSource is read on the UI thread through MainForm.Invoke, using
                // reflection so the grid's concrete type is not needed here. It is polled because
                // the row may appear only after the invoke has returned. The null-conditional with
                // "== true" counts a missing data source as "not yet".
                var grid = bridge.Control<Control>("grid_connected_cashes");
                Bridge.WaitFor(() => (Program.MainForm.Invoke((Func<object>)(() => grid.GetType().GetProperty("DataSource").GetValue(grid))) as IEnumerable)?
                    .Cast<TCPOperatingCashConnected>().Any(t => t.operating_cash_id == 41 && t.status == ClientStatus.IsWorking && t.pos_version2 == "1.2.3") == true,
                    "till 41 in the grid");
            }
        }

        [Fact]
        public void TcpCashServer_info_answers_the_sync_info()
        {
            var (connection, hub) = Bridge.Till();
            using (connection)
            {
                // Bridge.Call sends the request over the hub and returns the TCPResult.
                var result = Bridge.Call(hub, new TCPRequest { controller = ApiController.TcpCashServer, method = "/info" });

                Assert.True(result.ok);
                // Compared as JSON trees, so the result, which arrives as untyped JSON, matches
                // sync_info by structure and values rather than by CLR type.
                Assert.True(JToken.DeepEquals(JObject.FromObject(Program.MainForm.sync_info), JToken.FromObject(result.result)));
            }
        }

        [Fact]
        public void Forwarded_request_logs_in_reaches_the_api_and_its_answer_comes_back()
        {
            // Echoes ids[0] from the forwarded body, so OrdersOf(77) gets back one order with id
            // 77, code "D-77" and amount 12.5.
            bridge.Api.Answers["/DocOrderDelivery/Get"] = r => (200, "{\"ok\":true,\"result\":[{\"id\":" + JObject.Parse(r.Body)["ids"][0] + ",\"code\":\"D-77\",\"amount\":12.5}]}");
            Session.ID = ""; // no session: the hub logs in first
            var (connection, hub) = Bridge.Till();
            using (connection)
            {
                var result = Bridge.Call(hub, OrdersOf(77));

                Assert.True(result.ok);
                var order = ((JArray)result.result).Single();
                Assert.Equal("D-77", (string)order["code"]);
                Assert.Equal(12.5m, (decimal)order["amount"]);
                // A snapshot, so the indexes compared below come from one fixed order.
                var calls = bridge.Api.Requests.ToArray();
                // Last is used because earlier tests in the shared fixture may already have logged
                // in or forwarded; the index check proves the login came before the forward.
                var login = calls.Last(r => r.Path == "/auth/login");
                var forwarded = calls.Last(r => r.Path == "/DocOrderDelivery/Get");
                Assert.True(Array.IndexOf(calls, login) < Array.IndexOf(calls, forwarded));
                // HTTP Basic: "Basic " plus the base64 of UTF-8 "user:password".
                Assert.Equal("Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(Bridge.ApiUser + ":" + Bridge.ApiPassword)), login.Authorization);
                // The forwarded request carries the session the login stored in Session.ID. The
                // next check stops an empty session on both sides from passing this one.
                Assert.Equal(Session.ID, forwarded.Session);
                Assert.False(string.IsNullOrEmpty(forwarded.Session));
            }
        }

        /// <summary>
        /// Case 1: HTTP 200 with ok false gives text starting "2001: FAILED :1001 session expired".
        /// Case 2: HTTP 401 with an empty body gives text starting "2002: ". StartsWith lets more
        /// text follow.
        /// </summary>
        [Theory]
        [InlineData(200, "{\"ok\":false,\"result\":{\"error\":1001,\"description\":\"session expired\"}}", "2001: FAILED :1001 session expired")]
        [InlineData(401, "", "2002: ")]
        public void Api_error_comes_back_in_the_TCPResult(int status, string body, string expected)
        {
            // The stub answers with the case's status and body whatever the request holds.
            bridge.Api.Answers["/Item/ItemQuantity"] = r => (status, body);
            var (connection, hub) = Bridge.Till();
            using (connection)
            {
                var result = Bridge.Call(hub, new TCPRequest { controller = ApiController.Item, method = "ItemQuantity", model = new { item_id = 3, user_id = 1 } });

                Assert.False(result.ok);
                Assert.StartsWith(expected, (string)result.result);
            }
        }

        [Fact]
        public void Lock_and_unlock_buttons_send_getCommand_to_the_tills()
        {
            // The hub handler adds on the client's thread while the test waits on its own thread
            // with a timeout.
            var commands = new BlockingCollection<Command>();
            var (connection, hub) = Bridge.Till();
            using (connection)
            {
                // Registered before the clicks, so neither command can arrive unheard.
                hub.On<ServerStatusModel>("getCommand", s => commands.Add(s.command));

                bridge.OnUi("btn_pos_block2_Click", null, EventArgs.Empty);
                Assert.True(commands.TryTake(out var first, 20000));
                bridge.OnUi("btn_pos_unlock2_Click", null, EventArgs.Empty);
                Assert.True(commands.TryTake(out var second, 20000));

                // Order is checked too: lock first, then unlock.
                Assert.Equal(new[] { Command.LockGUI, Command.UnLockGUI }, new[] { first, second });
            }
        }

        [Fact]
        public void ApiRequest_is_refused_while_the_desk_status_is_in_error()
        {
            var (connection, hub) = Bridge.Till();
            using (connection)
            {
                // The finally block restores the api_login row and the desk status even when an
                // assertion fails, since later tests share the database and window.
                try
                {
                    // The store's database names another API login than the settings: the desk check gives 4000.
                    bridge.Sql("UPDATE server_setting SET value_ = @v WHERE key_ = 'api_login'", "other-store");
                    // Runs one tick of the desk check directly instead of waiting for the timer.
                    bridge.OnUi("desk_periodical_check_timer_Tick", null, EventArgs.Empty);
                    Bridge.WaitFor(() => Program.MainForm.desk_status_error == 4000, "desk status 4000");
                    // Count taken before the two refused calls; the last assertion shows that
                    // neither reached the API.
                    int forwarded = bridge.Api.Requests.Count(r => r.Path == "/DocOrderDelivery/Get");

                    // Turned into a JObject so the error number and description can be read by
                    // path.
                    var postponed = JObject.FromObject(Bridge.Call(hub, OrdersOf(1)));
                    // The desk server's answer "blocked" (4005), as the desk check hands it to the window.
                    bridge.OnUi("DeskStatus_OnFinish", 4005);
                    var blocked = JObject.FromObject(Bridge.Call(hub, OrdersOf(1)));

                    Assert.False((bool)postponed["ok"]);
                    Assert.Equal(4000, (int)postponed["result"]["error"]);
                    Assert.Equal("Сервер отложен", (string)postponed["result"]["description"]);
                    Assert.False((bool)blocked["ok"]);
                    Assert.Equal(4005, (int)blocked["result"]["error"]);
                    Assert.Equal(forwarded, bridge.Api.Requests.Count(r => r.Path == "/DocOrderDelivery/Get"));
                }
                finally
                {
                    // Puts back the login the fixture uses, then passes 0 through the same handler
                    // that set 4005 above.
                    bridge.Sql("UPDATE server_setting SET value_ = @v WHERE key_ = 'api_login'", Bridge.ApiLogin);
                    bridge.OnUi("DeskStatus_OnFinish", 0);
                }
            }
        }
    }
}

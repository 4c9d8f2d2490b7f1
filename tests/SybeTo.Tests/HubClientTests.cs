/*
 * Calls the till's API clients with the arguments their forms use. Each call goes through
 * SignalRClient to 002's hub, which HubHost starts, and the hub forwards it to the fixture's HTTP
 * listener. Tests register a canned answer for each path, note the listener's request count, make
 * the call, and then look only at requests after that count. This works because all tests share
 * one hub and one listener. Refusal tests answer with ok false and check that the client returns
 * null and exposes the API's description through its own error member. A few tests drive a form or
 * the hub's pushed commands instead of a plain client.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.AspNet.SignalR.Client;
using Newtonsoft.Json.Linq;
using SybeTo.Forms;
using SybeTo.Global;
using SybeTo.Models;
using SybeTo.Models.DocOrderDeliverys;
using SybeTo.Models.OrderDeliveryOperations;
using SybeTo.Models.PaymentSystems;
using SybeTo.Models.Promo;
using SybeTo.Models.Retail;
using SybeTo.Models.SYS;
using SybeTo.Models.WelvobexHubClient;
using SybeTo.Persistents;
using SybeTo.Persistents.Retail;
using SybeTo.Persistents.SignalRServer;
using Xunit;

namespace SybeTo.Tests
{
    /// <summary>
    /// Issue 11, the hub side: 001's API clients, under the names and with the arguments their forms use, through
    /// 001's SignalRClient and the real SignalR client to 002's hub (HubHost), which forwards to the test's API
    /// listener. Each test checks the path and body the API got and what the client hands back to its form.
    /// </summary>
    [Collection(HubHost.Collection)]
    public class HubClientTests
    {
        readonly HubHost host;
        public HubClientTests(HubHost host)
        {
            // Branch is static, so these values are set again before each test. Till 3 appears in
            // the bodies as operating_cash_id, warehouse 5 as stock_id, and user 1 as user_id.
            this.host = host;
            // What the login and the till's registration set: the till, its warehouse, the user.
            Branch.SetPOSRef(3);
            Branch.SetWarehouseId(5);
            Branch.SetUserId(1);
        }

        static T Done<T>(Task<T> call)
        {
            // A call that never answers fails after 30 seconds instead of blocking the run. A
            // faulted task rethrows through Result.
            Assert.True(call.Wait(TimeSpan.FromSeconds(30)), "answered");
            return call.Result;
        }

        /// <summary>The one request the API got on the path since the count given.</summary>
        JToken Sent(string path, int since)
        {
            // Single fails if the path got no request, or more than one, since the count.
            var got = host.Got(path, since);
            Assert.Single(got);
            return JToken.Parse(got[0].Body);
        }

        /// <summary>
        /// Wraps the result in the API envelope {"ok":true,"result":...} and ignores the request.
        /// Answers are keyed by path and kept on the shared fixture, so this replaces any answer an
        /// earlier test set.
        /// </summary>
        void Answer(string path, string result) => host.Api.Answers[path] = r => (200, "{\"ok\":true,\"result\":" + result + "}");

        /// <summary>
        /// The refusal is sent with HTTP 200 and ok false. The tests check only that the
        /// description reaches the client, not the 1042.
        /// </summary>
        void Refuse(string path) => host.Api.Answers[path] = r => (200, "{\"ok\":false,\"result\":{\"error\":1042,\"description\":\"refused by the API\"}}");

        /// <summary>
        /// An update answer that reports one row changed. Every setter test expects row_affected 1
        /// from it.
        /// </summary>
        const string Updated = "{\"row_affected\":1}";

        // ---- Delivery orders (DocOrderDelivery/*, DeliveryCourier/Get) ----

        [Fact]
        public void HubClient_order_by_code_as_the_cheque_delivery_form_asks()
        {
            var client = host.Connect();
            Answer("/DocOrderDelivery/Get", "[{\"id\":7,\"code\":\"D-7\",\"amount\":12.5}]");
            // Taken after Answer, so only the request this test makes is counted.
            int since = host.Api.Requests.Count;

            var persistent = new PersistentOrderDelivery(ref client);
            // id: 0 sends no id filter. The body carries the code and ids is null, while the
            // lookup by id below does the reverse.
            var orders = Done(persistent.GetDocOrderDeliverysAsync(code: "D-7", id: 0));

            var body = Sent("/DocOrderDelivery/Get", since);
            Assert.Equal("D-7", (string)body["code"]);
            Assert.Equal(JTokenType.Null, body["ids"].Type);
            Assert.Equal("", persistent.ErrorDescription);
            Assert.Equal(12.5m, orders.Single().amount);
        }

        [Fact]
        public void HubClient_order_by_id_as_the_details_form_asks()
        {
            var client = host.Connect();
            Answer("/DocOrderDelivery/Get", "[{\"id\":77,\"code\":\"D-77\"}]");
            int since = host.Api.Requests.Count;

            var server = new DocOrderDeliveryServer(ref client);
            // An empty code is sent as null, and the id goes out as a one-element ids array.
            var orders = Done(server.GetFromDB("", 77));

            var body = Sent("/DocOrderDelivery/Get", since);
            Assert.Equal(new long[] { 77 }, body["ids"].ToObject<long[]>());
            Assert.Equal(JTokenType.Null, body["code"].Type);
            Assert.Equal("D-77", orders.Single().code);
        }

        [Fact]
        public void HubClient_order_setters_of_the_sale_courier_and_return_forms()
        {
            var client = host.Connect();
            // All four setter paths are answered before the count is taken.
            foreach (var m in new[] { "SetOperatingCash", "SetRetailCard", "SetStatus", "SetCourier" })
                Answer("/DocOrderDelivery/" + m, Updated);
            int since = host.Api.Requests.Count;

            // the cheque delivery form: the order goes to this till
            var sale = Done(new PersistentOrderDelivery(ref client).UpdateOrderDeliveryIsSaleAsync(order_delivery_id: 21));
            // the sale: the loyalty card and the status of the order
            var us = new UpdateService(ref client);
            var card = Done(us.RefreshDocOrderDeliveryRetailCard(21, 900));
            var status = Done(us.UpdateDocOrderDeliveryStatus(21, DocOrderDelivery_StatusEnum.Finished));
            // the return form and the courier search
            var returning = Done(new Api.DocOrderDeliveryApi.DocOrderDeliveryClient(ref client).SetStatus(21, DocOrderDelivery_StatusEnum.ReturnPaying));
            var courier = Done(new APIDocDeliveryClient(ref client).PutDocOrderCourierAssign(21, 44));

            Assert.Equal(JToken.Parse("{\"id\":21,\"operating_cash_id\":3}"), Sent("/DocOrderDelivery/SetOperatingCash", since), JToken.EqualityComparer);
            Assert.Equal(JToken.Parse("{\"id\":21,\"card_id\":900}"), Sent("/DocOrderDelivery/SetRetailCard", since), JToken.EqualityComparer);
            var statuses = host.Got("/DocOrderDelivery/SetStatus", since).Select(r => JObject.Parse(r.Body)).ToArray();
            // Finished is sent as 26 and ReturnPaying as 28, in the order the two calls were made.
            Assert.Equal(new[] { 26L, 28L }, statuses.Select(s => (long)s["status"]));
            Assert.All(statuses, s => Assert.Equal(21L, (long)s["id"]));
            Assert.Equal(JToken.Parse("{\"id\":21,\"courier_id\":44}"), Sent("/DocOrderDelivery/SetCourier", since), JToken.EqualityComparer);
            Assert.All(new[] { sale, card, status, returning, courier }, u => Assert.Equal(1L, u.row_affected));
        }

        [Fact]
        public void HubClient_couriers_as_the_courier_search_asks()
        {
            var client = host.Connect();
            Answer("/DeliveryCourier/Get", "[{\"id\":44,\"name\":\"Courier 44\"}]");
            int since = host.Api.Requests.Count;

            var api = new APIDocDeliveryClient(ref client);
            // The three arguments map to search, limit and offset in the body.
            var couriers = Done(api.GetDeliveryCourier("Cour", 10, 20));

            var body = Sent("/DeliveryCourier/Get", since);
            Assert.Equal("Cour", (string)body["search"]);
            Assert.Equal(10, (int)body["limit"]);
            Assert.Equal(20, (int)body["offset"]);
            Assert.Equal("", api.GetException());
            Assert.Equal("Courier 44", couriers.Single().name);
        }

        [Fact]
        public void HubClient_order_API_error_comes_back_to_the_form_as_the_clients_error()
        {
            var client = host.Connect();
            Refuse("/DocOrderDelivery/Get");
            Refuse("/DocOrderDelivery/SetCourier");

            var persistent = new PersistentOrderDelivery(ref client);
            var orders = Done(persistent.GetDocOrderDeliverysAsync(code: "D-1", id: 0));
            var api = new APIDocDeliveryClient(ref client);
            var assigned = Done(api.PutDocOrderCourierAssign(1, 2));

            // On refusal the client returns null instead of an empty list, and the description
            // goes to ErrorDescription.
            Assert.Null(orders);
            Assert.Contains("refused by the API", persistent.ErrorDescription);
            Assert.Null(assigned);
            Assert.Contains("refused by the API", api.GetException());
        }

        // ---- Delivery order lines (OrderDeliveryOperation/*) ----

        [Fact]
        public void HubClient_order_lines_as_the_cheque_delivery_and_return_forms_ask()
        {
            var client = host.Connect();
            Answer("/OrderDeliveryOperation/Get", "[{\"id\":5,\"document_id\":21,\"quantity\":2.5,\"price\":10}]");
            int since = host.Api.Requests.Count;

            var persistent = new PersistentOrderDeliveryOperations(ref client);
            // Two different clients each send one request for document 21, so the path gets two
            // requests and Sent's single-request check cannot be used.
            var lines = Done(persistent.GetOrderDeliveryOperationsAsync(order_delivery_id: 21));
            var returning = new OrderDeliveryOperationApi.OrderDeliveryOperationClient(ref client);
            var again = Done(returning.GetByDocumentId(21));

            var got = host.Got("/OrderDeliveryOperation/Get", since);
            Assert.Equal(2, got.Length);
            Assert.All(got, r => Assert.Equal(21L, (long)JObject.Parse(r.Body)["document_id"]));
            Assert.Equal(2.5m, lines.Single().quantity);
            Assert.Equal(5L, again.Single().id);
            // The two error strings are joined, so the check passes only if both are empty.
            Assert.Equal("", persistent.ErrorDescription + returning.GetLastError());
        }

        [Fact]
        public void HubClient_order_lines_sent_to_return_and_finished_as_the_payment_form_sends_them()
        {
            var client = host.Connect();
            Answer("/OrderDeliveryOperation/SendToReturn", Updated);
            Answer("/OrderDeliveryOperation/Finish", Updated);
            int since = host.Api.Requests.Count;

            var persistent = new OrderDeliveryPersistent(ref client);
            // SendToReturn sends its lines as a bare JSON array, not wrapped in an object.
            var returned = Done(persistent.SendToReturn(new[] { new OrderDeliveryOperation_SendToReturn { document_id = 21, id = 5, quantity = 1.5m } }));
            var finished = Done(persistent.SetFinish(new OrderDeliveryOperation_Finish
            {
                document_id = 21,
                data = new[] { new OrderDeliveryOperation_Finish_Data { id = 5, item_id = 8, quantity = 2, price = 10, deleted = false } }
            }));

            Assert.Equal(JToken.Parse("[{\"document_id\":21,\"id\":5,\"quantity\":1.5}]"), Sent("/OrderDeliveryOperation/SendToReturn", since), JToken.EqualityComparer);
            var finish = Sent("/OrderDeliveryOperation/Finish", since);
            Assert.Equal(21L, (long)finish["document_id"]);
            Assert.Equal(8L, (long)finish["data"][0]["item_id"]);
            Assert.Equal(2m, (decimal)finish["data"][0]["quantity"]);
            Assert.Equal(1L, returned.row_affected);
            Assert.Equal(1L, finished.row_affected);
            Assert.Equal("", persistent.Error);
        }

        [Fact]
        public void HubClient_order_lines_API_error_comes_back_as_the_clients_error()
        {
            var client = host.Connect();
            Refuse("/OrderDeliveryOperation/Finish");

            var persistent = new OrderDeliveryPersistent(ref client);
            // An empty data array still sends the request, and the refusal comes back through
            // Error.
            var finished = Done(persistent.SetFinish(new OrderDeliveryOperation_Finish { document_id = 21, data = new OrderDeliveryOperation_Finish_Data[0] }));

            Assert.Null(finished);
            Assert.Contains("refused by the API", persistent.Error);
        }

        // ---- Bonuses (PromoBonus/*) ----

        [Fact]
        public void HubClient_bonus_balance_and_payment_as_the_sale_pays_with_bonuses()
        {
            var client = host.Connect();
            Answer("/PromoBonus/getBalance", "{\"value\":150.5}");
            Answer("/PromoBonus/createPayment", "{\"new_uuid\":\"pay-1\"}");
            Answer("/PromoBonus/performPayment", Updated);
            int since = host.Api.Requests.Count;

            PersistentRetail retail = null; // kept by the client, not used by its hub calls
            var api = new PromoBonuses.PromoBonusApi(ref retail, ref client);
            var remainder = Done(api.GetRemainderAsync(900, 2));
            var created = Done(api.CreatePaymentAsync(new PromoBonusCreatePayment { card_id = 900, promo_id = 2, value = 50, document_uuid = "doc-1" }));
            // The uuid comes from createPayment's answer, so "pay-1" shows the client passes the
            // created payment on to performPayment.
            var performed = Done(api.PerformPaymentAsync(new PromoBonusPerformPayment { uuid = created.new_uuid }));

            Assert.Equal(JToken.Parse("{\"card_id\":900,\"promo_id\":2}"), Sent("/PromoBonus/getBalance", since), JToken.EqualityComparer);
            var payment = Sent("/PromoBonus/createPayment", since);
            Assert.Equal(900L, (long)payment["card_id"]);
            Assert.Equal(50m, (decimal)payment["value"]);
            Assert.Equal("doc-1", (string)payment["document_uuid"]);
            Assert.Equal("pay-1", (string)Sent("/PromoBonus/performPayment", since)["uuid"]);
            Assert.Equal(150.5m, remainder.value);
            Assert.Equal(1L, performed.row_affected);
            Assert.Equal("", api.GetMessageOut());
        }

        [Fact]
        public void HubClient_bonus_enrollment_and_cancel_as_the_payment_form_sends_them()
        {
            var client = host.Connect();
            Answer("/PromoBonus/createEnrollment", "{\"new_uuid\":\"enr-1\"}");
            Answer("/PromoBonus/performEnrollment", Updated);
            Answer("/PromoBonus/cancelPayment", Updated);
            int since = host.Api.Requests.Count;

            PersistentRetail retail = null;
            var payment = new PromoBonuses.PromoBonusApi(ref retail, ref client);
            var created = Done(payment.CreateEnrollment(new PromoBonusCreateEnrollment { card_id = 900, promo_id = 2, amount = 120, document_uuid = "doc-2" }));
            var performed = Done(payment.PerformEnrollment(new PromoBonusPerformEnrollment { uuid = created.new_uuid }));
            // The cancel goes through a different client, PromoOperationClient, but still reaches
            // /PromoBonus/cancelPayment.
            var cancel = new PromoClients.PromoOperationClient(ref retail, ref client);
            var canceled = Done(cancel.CancelOperationAsync("pay-9"));

            var enrollment = Sent("/PromoBonus/createEnrollment", since);
            Assert.Equal(120m, (decimal)enrollment["amount"]);
            Assert.Equal("doc-2", (string)enrollment["document_uuid"]);
            Assert.Equal("enr-1", (string)Sent("/PromoBonus/performEnrollment", since)["uuid"]);
            Assert.Equal("pay-9", (string)Sent("/PromoBonus/cancelPayment", since)["uuid"]);
            Assert.Equal(1L, performed.row_affected);
            Assert.Equal(1L, canceled.row_affected);
        }

        [Fact]
        public void HubClient_bonus_API_error_comes_back_as_the_clients_message()
        {
            var client = host.Connect();
            Refuse("/PromoBonus/getBalance");

            PersistentRetail retail = null;
            var api = new PromoBonuses.PromoBonusApi(ref retail, ref client);
            var remainder = Done(api.GetRemainderAsync(900, 2));

            Assert.Null(remainder);
            Assert.Contains("refused by the API", api.GetMessageOut());
        }

        // ---- External promo (ExternalPromo/*, forwarded to ExternalPromo/ExternalWork) ----

        [Fact]
        public void HubClient_external_promo_find_create_and_cancel_as_their_forms_call_them()
        {
            var client = host.Connect();
            // All three calls reach one forwarded path, so the answer's id is chosen from the
            // body. opr_id means cancel and receipt_id means create. The find body carries
            // neither, so it gets "X-find".
            host.Api.Answers["/ExternalPromo/ExternalWork"] = r => (200, "{\"ok\":true,\"result\":{\"id\":\"X-" + (r.Body.Contains("opr_id") ? "cancel" : r.Body.Contains("receipt_id") ? "create" : "find") + "\",\"name\":\"Ann\",\"balance\":40,\"total\":1000}}");
            int since = host.Api.Requests.Count;

            PersistentRetail retail = null;
            var code = new ExternalPromoServices.ExternalPromoService(ref retail, ref client);
            var found = Done(code.FindCustomerAsync(4, "C-1", 1000m));
            var payment = new ExternalPromoPersistence(ref retail, ref client);
            var created = Done(payment.Create(4, "C-1", 1000m, 980m, 20m, 0m, "R-1"));
            var refund = new ExternalPromoServerDBWorker.ExternalPromoCheck(ref retail, ref client);
            var canceled = Done(refund.external_promo_refund_promo_balance(4, created.id));

            var sent = host.Got("/ExternalPromo/ExternalWork", since).Select(r => JObject.Parse(r.Body)).ToArray();
            Assert.Equal(3, sent.Length);
            // id 4 is the first argument of each call. stock_id 5 is the warehouse set from
            // Branch, not an argument.
            Assert.All(sent, s => Assert.Equal(4L, (long)s["id"]));
            Assert.All(sent, s => Assert.Equal(5L, (long)s["stock_id"]));
            Assert.Equal("C-1", (string)sent[0]["code"]);
            Assert.Equal(1000m, (decimal)sent[0]["amount"]);
            Assert.Equal("R-1", (string)sent[1]["receipt_id"]);
            Assert.Equal(980m, (decimal)sent[1]["cash"]);
            Assert.Equal(20m, (decimal)sent[1]["points"]);
            Assert.Equal("X-create", (string)sent[2]["opr_id"]);
            Assert.Equal("Ann", found.name);
            Assert.Equal(40m, found.balance);
            Assert.Equal("X-cancel", canceled.id);
            // The three error numbers are added together and the sum is checked against 0.
            Assert.Equal(0, code.ErrorCode + payment.ErrorNo + refund.get_error_no());
        }

        [Fact]
        public void HubClient_external_promo_API_error_comes_back_as_the_clients_error()
        {
            var client = host.Connect();
            Refuse("/ExternalPromo/ExternalWork");

            PersistentRetail retail = null;
            var code = new ExternalPromoServices.ExternalPromoService(ref retail, ref client);
            var found = Done(code.FindCustomerAsync(4, "C-1", 1000m));

            Assert.Null(found);
            // A refused external promo request gives ErrorCode 3008, with the API's description in
            // ErrorMessage.
            Assert.Equal(3008, code.ErrorCode);
            Assert.Contains("refused by the API", code.ErrorMessage);
        }

        // ---- Customers (RetailCustomer/*): the method name is a hidden string, so only up to 002 ----

        [Fact]
        public void HubClient_favourite_purchases_reach_002s_customer_relay_with_their_model()
        {
            var client = host.Connect();
            // The client builds its method name from a hidden format string: 002 takes any name but "Get" for
            // the favourite purchases and forwards under that name, which here carries no method.
            host.Api.Answers["/RetailCustomer/"] = r => (200, "{\"ok\":true,\"result\":[{\"item\":{\"id\":8},\"quantity\":3,\"amount\":30}]}");
            int since = host.Api.Requests.Count;

            var customers = new RetailCustomersClient(ref client);
            var purchases = Done(customers.GetItemPurchasesAsync(new Models.RetailCustomers.RetailCustomer_Purchase_Request { customer_id = 12, operating_cash_id = Branch.GetPOSRef() }));

            Assert.Equal(JToken.Parse("{\"customer_id\":12,\"operating_cash_id\":3}"), Sent("/RetailCustomer/", since), JToken.EqualityComparer);
            Assert.Equal(3m, purchases.Single().quantity);
            Assert.Equal(0, customers.GetErrorNo());
        }

        // ---- Payment systems (PaymentSystems/Cancel) ----

        [Fact]
        public void HubClient_payment_system_cancel_as_the_payment_form_builds_it()
        {
            var client = host.Connect();
            // The status is sent as its number, and the client turns it back into the enum.
            Answer("/PaymentSystems/Cancel", "{\"id\":\"ps-1\",\"status\":" + (int)PaymentSystem_Status.Canceled + ",\"system_status\":0}");
            int since = host.Api.Requests.Count;

            // frm_payment.BonusEnrollment's payment_system_cancel: the same request.
            var resp = Done(client.ApiRequest(new TcpApiRequest
            {
                controller = ApiController.PaymentSystems,
                method = string.Format("{0}", PaymentSystems_Method.Cancel),
                model = new PaymentSystem_Cancel { id = "ps-1", operating_cash_id = SybeTo.Global.Branch.GetPOSRef() }
            }));

            Assert.Equal(JToken.Parse("{\"id\":\"ps-1\",\"operating_cash_id\":3}"), Sent("/PaymentSystems/Cancel", since), JToken.EqualityComparer);
            Assert.True(resp.ok);
            Assert.Equal(PaymentSystem_Status.Canceled, Newtonsoft.Json.JsonConvert.DeserializeObject<PaymentSystem_Response>(resp.result.ToString()).status);
        }

        // ---- Item stock quantity (Item/ItemQuantity), the form itself is the client ----

        [Fact]
        public void HubClient_item_quantity_form_shows_the_stock_the_API_gives()
        {
            var client = host.Connect();
            Answer("/Item/ItemQuantity", "[{\"stock_name\":\"Main\",\"firm_name\":\"Firm\",\"common\":7,\"booked\":2,\"allowed\":5}]");
            int since = host.Api.Requests.Count;

            // The grid's DataSource stays null until the answer arrives, so ShowItemQuantity keeps
            // polling until it is set.
            var rows = ShowItemQuantity(client, 8, form => Field(form, "grid_control").GetType().GetProperty("DataSource").GetValue(Field(form, "grid_control")) as IEnumerable);

            Assert.Equal(JToken.Parse("{\"item_id\":8,\"user_id\":1}"), Sent("/Item/ItemQuantity", since), JToken.EqualityComparer);
            var row = rows.Cast<ItemQuantityPosOutcome>().Single();
            Assert.Equal("Main", row.stock_name);
            Assert.Equal(5m, row.allowed);
        }

        [Fact]
        public void HubClient_item_quantity_API_error_is_shown_by_the_form()
        {
            var client = host.Connect();
            Refuse("/Item/ItemQuantity");

            // Returns the text of a visible message owned by the form, or null while none is
            // shown, so the wait lasts until the error is displayed.
            var message = ShowItemQuantity(client, 8, form => Application.OpenForms.OfType<frm_message>().FirstOrDefault(f => f.Visible && f.Owner == form) is frm_message m
                ? (Field(m, "memoEdit") as Control)?.Text : null);

            Assert.Contains("refused by the API", message);
        }

        /// <summary>
        /// Reads an instance field of any visibility by name, and returns it as an object for
        /// reflection on its properties.
        /// </summary>
        static object Field(object owner, string name) =>
            owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);

        /// <summary>Opens frm_item_quantity as the item search does and waits until <paramref name="read"/> sees something.</summary>
        static T ShowItemQuantity<T>(SignalRClient client, long item, Func<frm_item_quantity, T> read) where T : class
        {
            frm_item_quantity form = null;
            var shown = new ManualResetEventSlim();
            // The form runs on the tests' one UI thread (ProgramThread), the thread the sale screen tests use too:
            // Mono's WinForms keeps one X connection, and a second UI thread's loop can miss its events.
            var ui = new Thread(() => ProgramThread.Instance.Do(() =>
            {
                // The form is built on the UI thread and given the client by ref, and
                // Application.Run keeps that thread in the form's loop until it closes.
                form = new frm_item_quantity(ref client, item, "Item " + item);
                form.Shown += (s, e) => shown.Set();
                Application.Run(form);
            })) { IsBackground = true };
            ui.Start();
            // The test goes on only after Shown fires, so the Invoke calls below find a created
            // window handle.
            Assert.True(shown.Wait(30000), "form shown");
            T seen = null;
            try
            {
                // read runs on the form's thread through Invoke, because it touches controls. Its
                // value is kept in seen, and the wait ends at the first non-null value.
                HubHost.WaitFor(() => (seen = (T)form.Invoke((Func<T>)(() => read(form)))) != null, "the form's answer");
            }
            finally
            {
                // A message is closed as its OK does; the form then closes itself (each of its message paths does).
                // Closed from inside the message's modal loop, the form's own loop would not end under Mono.
                try { form.Invoke((Action)(() => { var messages = Application.OpenForms.OfType<frm_message>().ToArray(); foreach (var m in messages) m.Close(); if (messages.Length == 0) form.Close(); })); } catch (Exception) { }
                // Waits for the form's loop to end, so the next test does not find this form still
                // open.
                ui.Join(10000);
            }
            return seen;
        }

        // ---- Sync (TcpCashServer /info, /sync_only_sale) and the desk check (CheckDesk) ----

        [Fact]
        public void HubClient_sync_button_starts_002s_sync_and_the_sync_info_tells_its_state()
        {
            var client = host.Connect();
            var states = new BlockingCollection<TcpSyncState>();
            // Listens to the hub's getCommand pushes and keeps only ServerSyncinfo ones. Each
            // state is queued so the test can take them in the order they arrive.
            client.Proxy.On<ServerStatusModel>("getCommand", s =>
            {
                if (s.command == Command.ServerSyncinfo)
                    states.Add(((JObject)s.model).ToObject<TcpSyncResult>().state);
            });

            // btn_SyncCheck and the close of a session: StartSync (/sync_only_sale); 002's sync tells the tills.
            new TcpSyncPersistent(ref client).StartSync();
            // The first state pushed after StartSync must be Syncing, and the next one is taken as
            // the end state.
            Assert.True(states.TryTake(out var started, 20000), "the sync started");
            Assert.True(states.TryTake(out var finished, 30000), "the sync ended");
            // The main window's sync labels: GetSyncInfo (/info), 002's own answer.
            var sync = new TcpSyncPersistent(ref client);
            var info = Done(sync.GetSyncInfo());

            Assert.Equal(TcpSyncState.Syncing, started);
            Assert.Equal(finished, info.state);
            // The main window's state and the client's state belong to 002's and 001's own types,
            // so they are compared as integers.
            Assert.Equal((int)HubHost.MainForm.sync_info.state, (int)info.state);
            Assert.Equal(HubHost.MainForm.sync_info.last_sync_timestamp_str, info.last_sync_timestamp_str);
            Assert.Equal("", sync.ErrorMessage());
        }

        [Fact]
        public void HubClient_desk_check_reaches_002_and_its_refusal_comes_back_to_the_main_window()
        {
            var client = host.Connect();

            // frm_main's desk check timer: the licence server is not here, so 002 refuses (a licence check stays in force).
            var desk = new DeskPersistent(ref client);
            // The request values are arbitrary, because the refusal does not depend on them.
            var result = Done(desk.CheckAppDesk(new DeskCheck_RequestModel { token = "t", api_login = "store1", ver = "1.0.0", sn = "sn", sn2 = "sn2", data = "{}" }));

            Assert.Null(result);
            // The client reports the refusal as ErrorNo 5000, and its description includes 4000.
            Assert.Equal(5000, desk.ErrorNo);
            Assert.Contains("4000", desk.ErrorDescription);
        }

        // ---- The hub client itself ----

        [Fact]
        public void HubClient_without_the_hub_gives_its_callers_the_connection_state_as_the_error()
        {
            // The test assumes no hub listens on this fixed port, so Connect completes with false
            // instead of throwing.
            var client = new SignalRClient("http://127.0.0.1:28197/", HubHost.HubName); // nothing listens there
            Assert.False(Done(client.Connect()));

            var persistent = new PersistentOrderDelivery(ref client);
            var orders = Done(persistent.GetDocOrderDeliverysAsync(code: "D-7", id: 0));

            Assert.Null(orders);
            // A call made while disconnected still completes. It returns null, and the error
            // description names the connection state.
            Assert.Contains("Disconnected", persistent.ErrorDescription);
        }
    }
}

/*
 * A SignalR hub through which connected cash points report their state and forward API requests.
 * Connects and disconnects are logged to the main form, SendStatus stores each client's latest
 * state in a shared dictionary keyed by its id, and ChangeStatus relays a status to every
 * connected client. ApiRequest refuses work while the main form holds a desk error, logs in when
 * no session id exists, then hands the request to the persistent class matching its controller and
 * returns that object's TCPResult.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;
using GarviDex.Global;
using GarviDex.Models.WelvobexHub;
using GarviDex.Persistents.Api.Auth;
using GarviDex.Persistents.Api;
using GarviDex.Models;
using GarviDex.Models.SYS;
using GarviDex.Persistents.Promo;
using GarviDex.Models.Promo;
using GarviDex.Persistents.ExternalPromo;
using GarviDex.Persistents.DocOrderDeliverys;
using GarviDex.Persistents.RetailCards;
using GarviDex.Models.RetailCards;
using GarviDex.Persistents.OrderDeliveryOprs;
using GarviDex.Persistents.DeliveryCouriers;
using GarviDex.Persistents.PaymetSystems;
using GarviDex.Persistents.RetailCustomers;
using GarviDex.Models.RetailCustomers;
using Settings = GarviDex.Global.Settings;

namespace GarviDex.Persistents.WelvobexHub
{
    /// <summary>
    /// Clients address the hub by this name, so renaming the class leaves the client-side proxy
    /// name unchanged.
    /// </summary>
    [HubName("WelvobexHub")]
    public class WelvobexHub : Hub
    {
        public async override Task OnConnected()
        {
            Program.MainForm.AddMessage("OnConnected : " + this.Context.ConnectionId);
            await base.OnConnected();
        }

        public async override Task OnDisconnected(bool stopCalled)
        {
            Program.MainForm.AddMessage("OnDisconnected : " + Context.ConnectionId);

            await base.OnDisconnected(stopCalled);
        }       

        
        /// <summary>
        /// Broadcasts to all connections, the caller included, without storing the status on the
        /// server.
        /// </summary>
        public void ChangeStatus(object status)
        {
            Clients.All.ChangeStatus(status);
        }
        public void SendStatus(ClientInfo info)
        {
            var client = new TCPOperatingCashConnected()
            {
                operating_cash_id = info.id,
                pos_version = info.version,
                status = info.status,
                last_update = DateTime.Now.ToLocalTime(),
                app = info.app
            };
            // AddOrUpdate replaces any earlier entry for the same id, so a client that reports
            // twice keeps one entry holding its latest version, status and timestamp.
            Settings.Server.ConnectedCashes.AddOrUpdate(info.id, client, (key, oldValue) => client);
        }

        public async Task<TCPResult> ApiRequest(TCPRequest request)
        {
            // Any nonzero desk error blocks every controller, including the local info and sync
            // calls below.
            if(Program.MainForm.desk_status_error != 0)
            {
                // Only code 4000 gets a fixed message; other codes return an empty description.
                if(Program.MainForm.desk_status_error == 4000)
                {
                    return new TCPResult() { ok = false, result = new Error(Program.MainForm.desk_status_error, "Сервер отложен") };
                }
                return new TCPResult() { ok = false, result = new Error(Program.MainForm.desk_status_error, "") };
            }
            // Logs in lazily on the first request without a session; when the login fails, its
            // error number and text are sent back instead of running the request.
            if (string.IsNullOrWhiteSpace(Settings.Session.ID))
            {
                var auth = new PersistentAuth();
                await auth.Auth_Login();
                if (auth.ErrorNo > 0)
                {
                    return new TCPResult() { ok = false, result = new Error(auth.ErrorNo, auth.ErrorDescription) };
                }
                auth = null;
            }

            // Builds the route passed to most persistents, e.g. controller "Item" with method
            // "get" gives "/Item/get".
            var method = string.Format("/{0}/{1}", request.controller, request.method);
            if (request.controller == ApiController.PromoBonus)
            {
                var persistent = new PromoPersistent(method);
                return await persistent.ActCashReq(request);
            }
            else if (request.controller == ApiController.ExternalPromo)
            {
                var persistent = new ExternalPromoPersistent();
                return await persistent.ActCashReq(request);
            }
            else if (request.controller == ApiController.TcpCashServer)
            {
                // Only these two methods are handled here; any other method falls through to the
                // null return at the end.
                if (request.method == "/info")
                {
                    return new TCPResult()
                    {
                        ok = true,
                        result = Program.MainForm.sync_info
                    };
                }
                else if (request.method == "/sync_only_sale")
                {
                    // The sync runs on the thread pool but is awaited, so the caller is answered
                    // only after it finishes.
                    await Task.Run(() => Program.MainForm.Sync());
                    return new TCPResult() { ok = true };
                }
            }
            else if (request.controller == ApiController.Item)
            {
                var test = new TcpApiPersistent<ItemQuantityPosOutcome[], ItemGetQuantityPosIncome>(method);
                var result = await test.ActCashReq(request.model.ToString());
                // TCPResult is left with ok at its default false on error, and result becomes text
                // such as "5: timeout" for ErrorNo 5 and description "timeout".
                var tt = new TCPResult();
                if (test.ErrorNo > 0)
                {
                    tt.result = string.Format("{0}: {1}", test.ErrorNo, test.ErrorDescription);
                }
                else
                {
                    tt.ok = true;
                    tt.result = result;
                }
                return tt;
            }
            else if (request.controller == ApiController.DocOrderDelivery)
            {
                var persistent = new DocOrderDeliveryActPersistent(method);
                return await persistent.ActCashReq(request);
            }
            else if (request.controller == ApiController.OrderDeliveryOperation)
            {
                var persistent = new OrderDeliveryOprActPersistent(method);
                return await persistent.ActCashReq(request);
            }
            else if (request.controller == ApiController.RetailCard)
            {
                var persistent = new RetailCardPersistent(method);
                // Matched without regard to case against the enum member's name; any other or
                // empty method falls back to Get.
                if (!string.IsNullOrWhiteSpace(request.method) && request.method.ToLower() == RetailCardMethod.AddWithCustomer.ToString().ToLower())
                {
                    // A null model is passed on as null rather than converted to a string.
                    return await persistent.AddWithCustomer(request.model?.ToString());
                }
                return await persistent.Get(request.model?.ToString());
            }
            else if (request.controller == ApiController.DeliveryCourier)
            {
                var persistent = new DeliveryCourierPersistent(method);
                return await persistent.Get(request.model?.ToString());
            }
            else if (request.controller == ApiController.CheckDesk)
            {
                var persistent = new DeskPersistent();
                // The one branch that calls its persistent synchronously, with no route string.
                return persistent.CheckAppDesk_ByPOS(request.model?.ToString());
            }
            else if (request.controller == ApiController.PaymentSystems)
            {
                var persistent = new PaymentSystem_ActPersistent(method);
                return await persistent.ActCashReq(request);
            }
            else if (request.controller == ApiController.RetailCustomer)
            {
                var persistent = new RetailCustomerPersistent(method);
                // The inverse of the retail card case: only an explicit Get method reads the
                // customer, and everything else returns favorite purchases.
                if (!string.IsNullOrWhiteSpace(request.method) && request.method.ToLower() == RetailCustomerMethod.Get.ToString().ToLower())
                {
                    return await persistent.Get(request.model?.ToString());
                }
                return await persistent.GetFavoritePurchases(request.model?.ToString());
            }

            // Reached for unknown controllers and for unhandled TcpCashServer methods, so the
            // client receives null rather than an error result.
            return null;
        }
    }
}

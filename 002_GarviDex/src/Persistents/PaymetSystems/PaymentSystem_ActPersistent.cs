/*
 * Picks one of three payment-system operations by matching the request's method string against
 * enum names, and passes the request model as a string to a new PaymentSystem_Persistent built
 * from the stored base URL.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;
using GarviDex.Models.WelvobexHub;
using GarviDex.Models.PaymentSystems;
using Newtonsoft.Json;
using System.Net.Http;
using GarviDex.Models;

namespace GarviDex.Persistents.PaymetSystems
{
    class PaymentSystem_ActPersistent
    {
        string base_url;

        public PaymentSystem_ActPersistent(string _base_url)
        {
            this.base_url = _base_url;
        }

        public async Task<TCPResult> ActCashReq(TCPRequest request)
        {
            PaymentSystem_Persistent persistent = new PaymentSystem_Persistent(base_url);

            // Each branch returns that call's result directly. The comparison is exact and
            // case-sensitive against the enum name.
            if (request.method == PaymentSystems_Method.Add.ToString())
                return await persistent.Add(request.model.ToString());

            else if(request.method == PaymentSystems_Method.Cancel.ToString())
                return await persistent.Cancel(request.model.ToString());

            else if (request.method == PaymentSystems_Method.GetStatus.ToString())
                return await persistent.Get(request.model.ToString());

            // Any method other than Add, Cancel or GetStatus falls through to an error result with
            // code 3000.
            return new TCPResult() { ok = false, result = new Models.Error(3000, "ActCashReq") };

        }
    }
}

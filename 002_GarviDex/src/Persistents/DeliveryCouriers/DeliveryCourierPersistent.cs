/*
 * Fetches delivery couriers over the TCP API and wraps the outcome in a TCPResult, so callers get
 * either the courier array or an error description.
 */
using System.Threading.Tasks;

using GarviDex.Models;
using GarviDex.Models.DocOrderDeliverys;
using GarviDex.Models.PaymentSystems;
using GarviDex.Models.WelvobexHub;
using GarviDex.Persistents.Api;

using static GarviDex.Core;

namespace GarviDex.Persistents.DeliveryCouriers
{
    internal class DeliveryCourierPersistent
    {
        string base_url;
        public DeliveryCourierPersistent(string _base_url)
        {
            base_url = _base_url;
        }

        public async Task<TCPResult> Get(string request_model_str)
        {
            var command = new TcpApiPersistent<DeliveryCourier[], DeliveryCourierGet>(base_url);
            DeliveryCourier[] res = await command.ActCashReq(request_model_str);

            TCPResult tcpRes;
            // Success is judged only by ErrorNo: any value above zero gives ok=false with the
            // description string as result, whatever res holds; zero or a negative value gives
            // ok=true with res.
            if (command.ErrorNo > 0)
            {
                var err = new Error(command.ErrorNo, command.ErrorDescription);
                tcpRes = new TCPResult() { ok = false, result = command.ErrorDescription };
                return tcpRes;
            }

            tcpRes = new TCPResult() { ok = true, result = res };
            return tcpRes;
        }
    }
}

/*
 * Sends a cash-desk request string over TCP and wraps the reply as a TCPResult. Each call creates
 * a fresh TcpApiPersistent bound to the base URL from the constructor, with Update as the reply
 * type and the class's type parameter as the request type.
 */
using GarviDex.Models;
using GarviDex.Models.WelvobexHub;
using GarviDex.Persistents.Api;
using System;
using System.Threading.Tasks;

namespace GarviDex.Persistents.DocOrderDeliverys
{
    class DocOrderDeliveryTcpPersistent<incomeParam>
    {
        private string base_url;
        public DocOrderDeliveryTcpPersistent(string _base_url)
        {
            base_url = _base_url;
        }

        public async Task<TCPResult> TcpReceiptsAct(string request_model_str)
        {
            TcpApiPersistent<Update, incomeParam> persistent
                = new TcpApiPersistent<Update, incomeParam>(base_url);

            Update result = await persistent.ActCashReq(request_model_str);

            // A positive ErrorNo marks failure: the reply is dropped and the error is returned as
            // text with ok set to false.
            if (persistent.ErrorNo > 0)
            {
                Error error = new Error(persistent.ErrorNo, persistent.ErrorDescription);
                return new TCPResult()
                {
                    ok = false,
                    result = error.ToString()
                };
            }

            return new TCPResult()
            {
                ok = true,
                result = result
            };
        }
    }
}

/*
 * Sends payment-system add, cancel and status requests through PaymentSystem_TcpPersistent,
 * picking the request type by generic argument, and substitutes an error result when that call
 * yields null. Each method builds a fresh sender from the stored base URL, so no state is shared
 * between calls.
 */
using System.Threading.Tasks;

using GarviDex.Models;
using GarviDex.Models.PaymentSystems;
using GarviDex.Models.WelvobexHub;
using GarviDex.Persistents.Api;

using static GarviDex.Core;

namespace GarviDex.Persistents.PaymetSystems
{
    internal class PaymentSystem_Persistent
    {
        string base_url;
        public PaymentSystem_Persistent(string _base_url)
        {
            base_url = _base_url;
        }

        public async Task<TCPResult> Add(string request_model_str)
        {
            var per = new PaymentSystem_TcpPersistent<PaymentSystem_Add>(base_url);
            TCPResult res = await per.TcpReceiptsAct(request_model_str);
            // A null result becomes ok=false carrying an Error with code 3000 rather than a plain
            // string, so callers must handle both shapes of failure result.
            if (res == null)
            {
                res = new TCPResult() { ok = false, result = new Error(3000, S("Пустой результат персистента.")) };
            }
            return res;
        }

        /// <summary>
        /// Same flow as Add; only the PaymentSystem_Cancel type argument differs.
        /// </summary>
        public async Task<TCPResult> Cancel(string request_model_str)
        {
            var per = new PaymentSystem_TcpPersistent<PaymentSystem_Cancel>(base_url);
            TCPResult res = await per.TcpReceiptsAct(request_model_str);
            if (res == null)
            {
                res = new TCPResult() { ok = false, result = new Error(3000, S("Пустой результат персистента.")) };
            }
            return res;
        }

        public async Task<TCPResult> Get(string request_model_str)
        {
            var per = new PaymentSystem_TcpPersistent<PaymentSystem_StatusGet>(base_url);
            TCPResult res = await per.TcpReceiptsAct(request_model_str);
            if (res == null)
            {
                res = new TCPResult() { ok = false, result = new Error(3000, S("Пустой результат персистента.")) };
            }
            return res;
        }
    }
}

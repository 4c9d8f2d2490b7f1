/*
 * Sends a request string over the TCP API, expecting a PaymentSystem_Response, and turns the
 * sender's error state into a TCPResult; incomeParam is passed straight through as the second type
 * argument of TcpApiPersistent.
 */
using System.Threading.Tasks;

using GarviDex.Models;
using GarviDex.Models.PaymentSystems;
using GarviDex.Models.WelvobexHub;
using GarviDex.Persistents.Api;

namespace GarviDex.Persistents.PaymetSystems
{
    internal class PaymentSystem_TcpPersistent<incomeParam>
    {
        string base_url;
        public PaymentSystem_TcpPersistent(string _base_url)
        {
            base_url = _base_url;
        }

        public async Task<TCPResult> TcpReceiptsAct(string request_model_str)
        {
            var command = new TcpApiPersistent<PaymentSystem_Response, incomeParam>(base_url);
            PaymentSystem_Response res = await command.ActCashReq(request_model_str);

            TCPResult tcpRes;
            // ErrorNo above zero means failure, and result then holds only the description string,
            // not the response.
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

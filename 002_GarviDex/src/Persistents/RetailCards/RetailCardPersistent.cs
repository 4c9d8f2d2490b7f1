/*
 * Reads retail cards and adds a card with a customer over the TCP API, wrapping each outcome in a
 * TCPResult. Both methods follow the same steps: create a sender for the stored base URL, await
 * it, then choose ok or error from its ErrorNo.
 */
using System.Threading.Tasks;

using GarviDex.Models;
using GarviDex.Models.WelvobexHub;
using GarviDex.Models.RetailCards;
using GarviDex.Models.PaymentSystems;
using GarviDex.Persistents.Api;

namespace GarviDex.Persistents.RetailCards
{
    internal class RetailCardPersistent
    {
        string base_url;
        public RetailCardPersistent(string _base_url)
        {
            base_url = _base_url;
        }

        public async Task<TCPResult> Get(string request_model_str)
        {
            var command = new TcpApiPersistent<RetailCard[], RetailCardGet>(base_url);
            RetailCard[] res = await command.ActCashReq(request_model_str);

            TCPResult tcpRes;
            // Any ErrorNo above zero returns the description string as result and discards res;
            // otherwise the card array is returned as is, even when empty.
            if (command.ErrorNo > 0)
            {
                var err = new Error(command.ErrorNo, command.ErrorDescription);
                tcpRes = new TCPResult() { ok = false, result = command.ErrorDescription };
                return tcpRes;
            }

            tcpRes = new TCPResult() { ok = true, result = res };
            return tcpRes;
        }

        /// <summary>
        /// Unlike Get, this expects a single RetailCard back, so a successful result holds one
        /// object rather than an array.
        /// </summary>
        public async Task<TCPResult> AddWithCustomer(string request_model_str)
        {
            var command = new TcpApiPersistent<RetailCard, RetailCardAddWithCustomer>(base_url);
            RetailCard res = await command.ActCashReq(request_model_str);

            TCPResult tcpRes;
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

/*
 * Carries out order-delivery operations through transport objects built from the stored base URL,
 * with a new transport object created on each call. Get reads an OrderDeliveryOperation array
 * through the generic TcpApiPersistent and wraps it in a TCPResult. Send, Finish and SendToReturn
 * each pass the raw model string to OrderDeliveryOprTcpPersistent, typed with their own model, and
 * return whatever it produces. The only change they make is to replace a null result with error
 * 3000.
 */
using GarviDex.Models;
using GarviDex.Models.OrderDeliveryOperations;
using GarviDex.Models.WelvobexHub;
using GarviDex.Persistents.Api;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace GarviDex.Persistents.OrderDeliveryOprs
{
    class OrderDeliveryOprPersistent
    {
        private string base_url;
        public OrderDeliveryOprPersistent(string _base_url)
        {
            base_url = _base_url;
        }
        public async Task<TCPResult> Get(string request_model_str)
        {
            TcpApiPersistent<OrderDeliveryOperation[], OrderDeliveryOperationGet> dbPersistent = new TcpApiPersistent<OrderDeliveryOperation[], OrderDeliveryOperationGet>(base_url);
            OrderDeliveryOperation[] result = await dbPersistent.ActCashReq(request_model_str);
            // Only a positive ErrorNo counts as failure, so zero or a negative value falls through
            // and the array is returned with ok set to true.
            if (dbPersistent.ErrorNo > 0)// error 
            {

                Error err = new Error(dbPersistent.ErrorNo, dbPersistent.ErrorDescription);
                // This failed result carries the description string rather than an Error object,
                // so callers see text here but an Error from the null checks in the other methods.
                return new TCPResult
                {
                    ok = false,
                    result = dbPersistent.ErrorDescription,
                };
            }

            return new TCPResult
            {
                ok = true,
                result = result,
            };
        }
        public async Task<TCPResult> Send(string request_model_str)
        {
            // Send's payload type is an array, like SendToReturn's, while Finish uses a single
            // object.
            OrderDeliveryOprTcpPersistent<OrderDeliveryOperation_Send[]> dbPersistent = new OrderDeliveryOprTcpPersistent<OrderDeliveryOperation_Send[]>(this.base_url);
            TCPResult result = await dbPersistent.TcpReceiptsAct(request_model_str);
            // A non-null result is passed back unchanged whether it reports success or failure,
            // and only null becomes an Error. Each method uses its own message text, so the
            // operation that failed can be told apart.
            if (result == null)
            {
                return new TCPResult
                {
                    ok = false,
                    result = new Error(3000, "error_o_9235 result is null")
                };
            }

            return result;
        }
        public async Task<TCPResult> Finish(string request_model_str)
        {
            // This uses the single OrderDeliveryOperation_Finish type rather than an array.
            OrderDeliveryOprTcpPersistent<OrderDeliveryOperation_Finish> dbPersistent = new OrderDeliveryOprTcpPersistent<OrderDeliveryOperation_Finish>(this.base_url);
            TCPResult result = await dbPersistent.TcpReceiptsAct(request_model_str);
            if (result == null)
            {
                return new TCPResult
                {
                    ok = false,
                    result = new Error(3000, "error_o_133 result is null")
                };
            }

            return result;
        }
        public async Task<TCPResult> SendToReturn(string request_model_str)
        {
            OrderDeliveryOprTcpPersistent<OrderDeliveryOperation_SendToReturn[]> dbPersistent = new OrderDeliveryOprTcpPersistent<OrderDeliveryOperation_SendToReturn[]>(this.base_url);
            TCPResult result = await dbPersistent.TcpReceiptsAct(request_model_str);
            if (result == null)
            {
                return new TCPResult
                {
                    ok = false,
                    result = new Error(3000, "error_o_9912 result is null")
                };
            }

            return result;
        }
    }
}

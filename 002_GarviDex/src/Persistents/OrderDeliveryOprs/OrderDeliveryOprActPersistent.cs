/*
 * Routes one request to one of four order-delivery operations by matching its method string
 * against OrderDeliveryOprMethod names. The model's string form goes to a new
 * OrderDeliveryOprPersistent built from the stored base URL. Any unmatched method returns a failed
 * result with error 3000.
 */
using GarviDex.Models;
using GarviDex.Models.OrderDeliveryOperations;
using GarviDex.Models.WelvobexHub;
using GarviDex.Persistents.Api;
using System;
using System.Threading.Tasks;

namespace GarviDex.Persistents.OrderDeliveryOprs
{
    class OrderDeliveryOprActPersistent
    {
        private string base_url;
        public OrderDeliveryOprActPersistent(string _base_url)
        {
            base_url = _base_url;
        }
        public async Task<TCPResult> ActCashReq(TCPRequest request)
        {
            // A fresh instance per call holds only the base URL, so nothing carries over between
            // requests.
            OrderDeliveryOprPersistent orderDeliveryOprPersistent = new OrderDeliveryOprPersistent(base_url);
            // The string comparison is exact and case-sensitive, so "get" matches no branch and
            // falls through to the error at the end.
            if (request.method == OrderDeliveryOprMethod.Get.ToString())
            {
                return await orderDeliveryOprPersistent.Get(request.model.ToString());

            }
            if (request.method == OrderDeliveryOprMethod.Send.ToString())
            {
                return await orderDeliveryOprPersistent.Send(request.model.ToString());
            }
            if (request.method == OrderDeliveryOprMethod.Finish.ToString())
            {
                return await orderDeliveryOprPersistent.Finish(request.model.ToString());

            }
            if (request.method == OrderDeliveryOprMethod.SendToReturn.ToString())
            {
                return await orderDeliveryOprPersistent.SendToReturn(request.model.ToString());

            }

            return new TCPResult { ok = false, result = new Error(3000, "Not found method") };
        }
    }
}

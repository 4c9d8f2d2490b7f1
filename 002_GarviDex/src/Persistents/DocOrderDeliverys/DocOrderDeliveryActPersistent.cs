/*
 * Routes a TCP request to the matching delivery-document operation by comparing its method string
 * with member names of DocOrderDeliveryMethod. Each call builds a fresh DocOrderDeliveryPersistent
 * from the stored base URL and passes it the request model as a string. A method name that matches
 * none of the five yields a failed result with error code 3000 rather than an exception.
 */
using GarviDex.Models;
using GarviDex.Models.DocOrderDeliverys;
using GarviDex.Models.WelvobexHub;
using System;
using System.Threading.Tasks;

namespace GarviDex.Persistents.DocOrderDeliverys
{
    internal class DocOrderDeliveryActPersistent
    {
        /// <summary>
        /// Base address passed unchanged to every DocOrderDeliveryPersistent created here.
        /// </summary>
        private string base_url;
        public DocOrderDeliveryActPersistent(string _base_url)
        {
            base_url = _base_url;
        }

        /// <summary>
        /// Выбор метода выполнения
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public async Task<TCPResult> ActCashReq(TCPRequest request)
        {
            try
            {
                var persistent = new DocOrderDeliveryPersistent(this.base_url);

                // The match is an exact, case-sensitive string comparison with the enum member's
                // ToString name, so "get" does not select Get and falls through to the error
                // branch.
                if (request.method == DocOrderDeliveryMethod.Get.ToString())
                    return await persistent.Get(request.model.ToString());
                else if (request.method == DocOrderDeliveryMethod.SetOperatingCash.ToString())
                    return await persistent.SetOperatingCash(request.model.ToString());
                else if (request.method == DocOrderDeliveryMethod.SetStatus.ToString())
                    return await persistent.SetStatus(request.model.ToString());
                else if (request.method == DocOrderDeliveryMethod.SetRetailCard.ToString())
                    return await persistent.SetRetailCard(request.model.ToString());
                else if (request.method == DocOrderDeliveryMethod.SetCourier.ToString())
                    return await persistent.SetCourier(request.model.ToString());
                else
                    return new TCPResult
                    {
                        ok = false,
                        result = new Error(3000, "Метод не выбран")
                    };
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
    }
}

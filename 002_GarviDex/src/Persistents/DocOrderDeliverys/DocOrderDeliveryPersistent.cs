/*
 * Carries out delivery-document operations over the TCP API. Get calls TcpApiPersistent directly.
 * The four Set methods all follow one pattern through DocOrderDeliveryTcpPersistent, with only its
 * request model type argument changing. Every method receives the request model already as a
 * string, creates a new client per call from the stored base URL, and returns a TCPResult.
 * Exceptions are passed on to the caller.
 */
using GarviDex.Models;
using GarviDex.Models.DocOrderDeliverys;
using GarviDex.Models.WelvobexHub;
using GarviDex.Persistents.Api;
using System;
using System.Threading.Tasks;

namespace GarviDex.Persistents.DocOrderDeliverys
{
    internal class DocOrderDeliveryPersistent
    {
        private string base_url;
        public DocOrderDeliveryPersistent(string _base_url)
        {
            base_url = _base_url;
        }
        //Получение
        public async Task<TCPResult> Get(string request_model_str)
        {
            try
            {
                // The generic arguments name the expected response type, an array of
                // DocOrderDelivery, and the request model type DocOrderDeliveryGet.
                var tcpPersistent = new TcpApiPersistent<DocOrderDelivery[], DocOrderDeliveryGet>(this.base_url);
                var result = await tcpPersistent.ActCashReq(request_model_str);

                //Если серверная ошибка
                if (tcpPersistent.ErrorNo > 0)
                {
                    var error = new Error(tcpPersistent.ErrorNo, tcpPersistent.ErrorDescription);
                    return new TCPResult { ok = false, result = tcpPersistent.ErrorDescription };
                }

                // On success the value returned by ActCashReq is wrapped as it is, with ok set to
                // true.
                return new TCPResult { ok = true, result = result };
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        public async Task<TCPResult> SetOperatingCash(string request_model_str)
        {
            try
            {
                // The type argument picks the request model for this operation. SetStatus,
                // SetRetailCard and SetCourier differ from this method only in that argument.
                var tcpPersistent = new DocOrderDeliveryTcpPersistent<DocOrderDeliverySetOperatingCash>(this.base_url);
                var result = await tcpPersistent.TcpReceiptsAct(request_model_str);

                // A null from TcpReceiptsAct becomes a failed result with code 3000, so a caller
                // gets a non-null TCPResult unless an exception is thrown.
                if (result == null) result = new TCPResult
                {
                    ok = false,
                    result = new Error(3000, "Непонятная ошибка")
                };

                return result;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        public async Task<TCPResult> SetStatus(string request_model_str)
        {
            try
            {
                var tcpPersistent = new DocOrderDeliveryTcpPersistent<DocOrderDelivery_SetStatus>(this.base_url);
                var result = await tcpPersistent.TcpReceiptsAct(request_model_str);

                if (result == null) result = new TCPResult
                {
                    ok = false,
                    result = new Error(3000, "Непонятная ошибка")
                };

                return result;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        public async Task<TCPResult> SetRetailCard(string request_model_str)
        {
            try
            {
                var tcpPersistent = new DocOrderDeliveryTcpPersistent<DocOrderDelivery_SetRetailCard>(this.base_url);
                var result = await tcpPersistent.TcpReceiptsAct(request_model_str);

                if (result == null) result = new TCPResult
                {
                    ok = false,
                    result = new Error(3000, "Непонятная ошибка")
                };

                return result;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        public async Task<TCPResult> SetCourier(string request_model_str)
        {
            try
            {
                var tcpPersistent = new DocOrderDeliveryTcpPersistent<DocOrderDeliverySet_Courier>(this.base_url);
                var result = await tcpPersistent.TcpReceiptsAct(request_model_str);

                if (result == null) result = new TCPResult
                {
                    ok = false,
                    result = new Error(3000, "Непонятная ошибка")
                };

                return result;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
    }
}

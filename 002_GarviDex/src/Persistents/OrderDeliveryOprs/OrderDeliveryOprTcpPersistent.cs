/*
 * Generic helper that sends a string request for model type incomeParam through TcpApiPersistent,
 * expecting a Models.Update in reply. It turns the client's error state into a TCPResult.
 */
using GarviDex.Models;
using GarviDex.Models.WelvobexHub;
using GarviDex.Persistents.Api;
using System;
using System.Threading.Tasks;

namespace GarviDex.Persistents.OrderDeliveryOprs
{
    internal class OrderDeliveryOprTcpPersistent<incomeParam>
    {
        private string base_url;
        public OrderDeliveryOprTcpPersistent(string _base_url)
        {
            base_url = _base_url;
        }

        //Получить заказы
        public async Task<TCPResult> TcpReceiptsAct(string request_model_str)
        {
            try
            {
                var tcpPersistent = new TcpApiPersistent<Models.Update, incomeParam>(this.base_url);
                var result = await tcpPersistent.ActCashReq(request_model_str);

                //Если серверная ошибка
                if (tcpPersistent.ErrorNo > 0)
                {
                    var error = new Error(tcpPersistent.ErrorNo, tcpPersistent.ErrorDescription);
                    return new TCPResult { ok = false, result = tcpPersistent.ErrorDescription };
                }

                return new TCPResult { ok = true, result = result };
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

/*
 * Each public call names its response and request model types and hands the till's request text to
 * Act. Act sends it through a new TcpApiPersistent and wraps the outcome in a TCPResult: ok with
 * the response model, or an Error built from the persistent's error number and text.
 */
using GarviDex.Models;
using GarviDex.Models.Promo;
using GarviDex.Models.WelvobexHub;
using GarviDex.Persistents.Api;
using System.Threading.Tasks;

namespace GarviDex.Persistents.Promo
{
    /// <summary>
    /// Forwards a till's bonus request to the API at base_url, like ExternalPromoTCPPersistent:
    /// each call parses the request model from its text, typed by that call's request and
    /// response models.
    /// </summary>
    class PromoTCPPersistent
    {
        /// <summary>
        /// Fixed for the instance; every call goes to this address.
        /// </summary>
        string base_url;

        public PromoTCPPersistent(string _base_url)
        {
            base_url = _base_url;
        }

        /// <summary>
        /// The first type argument is the response model and the second is the request model. The
        /// create calls return Insert_uuid, while perform and cancel return Update.
        /// </summary>
        public Task<TCPResult> GetBalance(string request_model_str) => Act<PromoBonusesRemainder, PromoBonusesRemainderGet>(request_model_str);

        public Task<TCPResult> CreatePayment(string request_model_str) => Act<Insert_uuid, PromoBonusCreatePayment>(request_model_str);

        public Task<TCPResult> PerformPayment(string request_model_str) => Act<Update, PromoBonusPerformPayment>(request_model_str);

        public Task<TCPResult> CreateEnrollment(string request_model_str) => Act<Insert_uuid, PromoBonusCreateEnrollment>(request_model_str);

        public Task<TCPResult> PerformEnrollment(string request_model_str) => Act<Update, PromoBonusPerformEnrollment>(request_model_str);

        public Task<TCPResult> CancelBonus(string request_model_str) => Act<Update, PromoBonusCancelPayment>(request_model_str);

        private async Task<TCPResult> Act<resultModel, incomeParam>(string request_model_str)
        {
            // A new persistent per call, so the ErrorNo read below belongs to this request alone.
            var persistent = new TcpApiPersistent<resultModel, incomeParam>(base_url);

            resultModel result = await persistent.ActCashReq(request_model_str);

            TCPResult _result_ = new TCPResult();

            // Only a positive ErrorNo counts as failure; zero or negative is taken as success.
            if (persistent.ErrorNo > 0)
            {
                _result_.result = new Error(persistent.ErrorNo, persistent.ErrorDescription);
            }
            else
            {
                _result_.ok = true;
                // ok stays false on failure, where result holds the Error instead.
                _result_.result = result;
            }

            return _result_;
        }
    }
}

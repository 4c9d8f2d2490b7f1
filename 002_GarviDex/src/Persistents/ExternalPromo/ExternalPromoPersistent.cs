/*
 * Routes a TCP request to one of three external promo operations (customer find, operation create,
 * operation cancel) by matching its method name. Each operation sends the request model as a
 * string through its own typed TcpApiPersistent. All three use the same configured external URL.
 * The reply is wrapped in a TCPResult, and any failure becomes an Error.
 */
using GarviDex.Models;
using GarviDex.Models.ExternalPromo;
using GarviDex.Models.Promo;
using GarviDex.Models.WelvobexHub;
using GarviDex.Persistents.Api;
using System;
using System.Threading.Tasks;

namespace GarviDex.Persistents.ExternalPromo
{
    class ExternalPromoPersistent
    {
        /// <summary>
        /// Returns a non-null TCPResult in every path, because an unknown method or a null result
        /// is replaced with an error result.
        /// </summary>
        public async Task<TCPResult> ActCashReq(TCPRequest request)
        {
            var tcp_persistent = new ExternalPromoTCPPersistent();

            TCPResult result = null;

            // Matching is exact and case-sensitive against the enum member names; for example,
            // "CustomerFind" matches but "customerfind" falls through to the unknown-method error.
            if (request.method == ExternalPromoAct.CustomerFind.ToString())
            {
                // string.Format with "{0}" turns the model into its string form, and a null model
                // becomes an empty string.
                result = await tcp_persistent.CustomerFind(string.Format("{0}", request.model));
            }
            else if (request.method == ExternalPromoAct.OperationCreate.ToString())
            {
                result = await tcp_persistent.OperationCreate(string.Format("{0}", request.model));
            }
            else if (request.method == ExternalPromoAct.OperationCancel.ToString())
            {
                result = await tcp_persistent.OperationCancel(string.Format("{0}", request.model));
            }
            else
            {
                // An unrecognised method name yields error code 3000 without contacting the
                // server.
                result = new TCPResult()
                {
                    ok = false,
                    result = new Error(3000
                    , "Не найден метод действия").ToString()
                };
            }

            // Any branch that yields null is replaced with a code-3000 error, so callers never
            // receive null.
            if (result == null)
            {
                result = new TCPResult()
                {
                    ok = false,
                    result = new Error(3000
                    , "Пустой результат обработанного запроса").ToString()
                };
            }

            return result;
        }
    }

    /// <summary>
    /// Each method builds a new TcpApiPersistent typed to that operation's request and response
    /// models, sends the text, and checks ErrorNo afterwards.
    /// </summary>
    class ExternalPromoTCPPersistent
    {
        public async Task<TCPResult> CustomerFind(string request_model_str)
        {
            TcpApiPersistent<PromoExternalCustomerFindResponse, PromoExternalCustomerFindRequest> persistent
                = new TcpApiPersistent<PromoExternalCustomerFindResponse, PromoExternalCustomerFindRequest>(Methods.AppParameter.PromoActionTcp.ExternalWork.url_external);

            PromoExternalCustomerFindResponse result = await persistent.ActCashReq(request_model_str);

            TCPResult _result_ = new TCPResult();

            // Unlike the dispatcher's own errors, this failure path stores the Error object
            // itself, not its string form, and does not set ok to true.
            if (persistent.ErrorNo > 0)
            {
                _result_.result = new Error(persistent.ErrorNo, persistent.ErrorDescription);
            }
            else
            {
                _result_.ok = true;
                _result_.result = result;
            }

            return _result_;
        }

        /// <summary>
        /// Follows the same pattern as CustomerFind, using the create-operation request and
        /// response models.
        /// </summary>
        public async Task<TCPResult> OperationCreate(string request_model_str)
        {
            TcpApiPersistent<PromoExternalCreateOperationResponse, PromoExternalCreateOperationRequest> persistent
                = new TcpApiPersistent<PromoExternalCreateOperationResponse, PromoExternalCreateOperationRequest>(Methods.AppParameter.PromoActionTcp.ExternalWork.url_external);

            PromoExternalCreateOperationResponse result = await persistent.ActCashReq(request_model_str);

            TCPResult _result_ = new TCPResult();

            if (persistent.ErrorNo > 0)
            {
                _result_.result = new Error(persistent.ErrorNo, persistent.ErrorDescription);
            }
            else
            {
                _result_.ok = true;
                _result_.result = result;
            }

            return _result_;
        }

        /// <summary>
        /// Follows the same pattern as CustomerFind, using the cancel-operation request and
        /// response models.
        /// </summary>
        public async Task<TCPResult> OperationCancel(string request_model_str)
        {
            TcpApiPersistent<PromoExternalCancelOperationResponse, PromoExternalCancelOperationRequest> persistent
                = new TcpApiPersistent<PromoExternalCancelOperationResponse, PromoExternalCancelOperationRequest>(Methods.AppParameter.PromoActionTcp.ExternalWork.url_external);

            PromoExternalCancelOperationResponse result = await persistent.ActCashReq(request_model_str);

            TCPResult _result_ = new TCPResult();

            if (persistent.ErrorNo > 0)
            {
                _result_.result = new Error(persistent.ErrorNo, persistent.ErrorDescription);
            }
            else
            {
                _result_.ok = true;
                _result_.result = result;
            }

            return _result_;
        }
    }
}

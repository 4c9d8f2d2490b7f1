/*
 * Sends three external-promotion actions (find a customer, create an operation, cancel an
 * operation) to a server through the SignalR client and turns each JSON reply into a typed
 * response. Each public method clears the error state, builds a request model stamped with the
 * branch warehouse id, wraps it in a TcpApiRequest naming the ExternalPromo controller and the
 * action, then awaits the reply. On failure it returns null and leaves code 3008 with a message,
 * so callers test for null before reading ErrorCode and ErrorMessage.
 */
namespace ExternalPromoServices
{
    using Newtonsoft.Json;
    using SybeTo.Models.ExternalPromo;
    using SybeTo.Models.Promo;
    using SybeTo.Models.WelvobexHubClient;
    using SybeTo.Persistents.Retail;
    using SybeTo.Persistents.SignalRServer;
    using System;
    using System.Threading.Tasks;

    internal class ExternalPromoService
    {
        /// <summary>
        /// Zero after a successful call; each failure path below sets 3008. It reflects only the
        /// latest call on this instance.
        /// </summary>
        private int errorCode;
        private string errorMessage;
        private SignalRClient signalRClient;
        private PersistentRetail retail;

        public ExternalPromoService(ref PersistentRetail d, ref SignalRClient e)
        {
            KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.WI0jMlGbcXy();
            // Starts empty so ErrorMessage is not null before the first request.
            this.errorMessage = "";
            this.retail = d;
            this.signalRClient = e;
        }

        /// <summary>
        /// Runs first in every request method so that an error left by an earlier call is not
        /// reported after a later success.
        /// </summary>
        private void ResetError()
        {
            this.ErrorCode = 0;
            this.ErrorMessage = "";
        }

        public int ErrorCode
        {
            get { return this.errorCode; }
            private set { this.errorCode = value; }
        }

        public string ErrorMessage
        {
            get { return this.errorMessage; }
            private set { this.errorMessage = value; }
        }

        /// <summary>
        /// Asks the server to cancel operation opr_id under promotion promo_id for this warehouse.
        /// </summary>
        public async Task<PromoExternalCancelOperationResponse> CancelOperationAsync(long promo_id, string opr_id)
        {
            this.ResetError();
            PromoExternalCancelOperationRequest request = new PromoExternalCancelOperationRequest
            {
                id = promo_id,
                stock_id = SybeTo.Global.Branch.GetWarehouseId(),
                opr_id = opr_id
            };
            TcpApiRequest apiRequest = new TcpApiRequest
            {
                controller = ApiController.ExternalPromo,
                method = ExternalPromoAct.OperationCancel.ToString(),
                model = request
            };
            TCPResult result = await this.signalRClient.ApiRequest(apiRequest);
            // On a failed result, the payload's text becomes the error message.
            if (!result.ok)
            {
                this.ErrorCode = 3008;
                this.ErrorMessage = result.result.ToString();
                return null;
            }
            try
            {
                // A reply holding the JSON literal null deserializes to null, so the caller can
                // get null while ErrorCode stays 0.
                return JsonConvert.DeserializeObject<PromoExternalCancelOperationResponse>(result.result.ToString());
            }
            catch (Exception ex)
            {
                this.ErrorCode = 3008;
                this.ErrorMessage = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Looks up a customer by code for promotion promo_id, sending the purchase amount
        /// alongside.
        /// </summary>
        public async Task<PromoExternalCustomerFindResponse> FindCustomerAsync(long promo_id, string code, decimal amount)
        {
            this.ResetError();
            PromoExternalCustomerFindRequest request = new PromoExternalCustomerFindRequest
            {
                id = promo_id,
                stock_id = SybeTo.Global.Branch.GetWarehouseId(),
                code = code,
                amount = amount
            };
            TcpApiRequest apiRequest = new TcpApiRequest
            {
                controller = ApiController.ExternalPromo,
                method = ExternalPromoAct.CustomerFind.ToString(),
                model = request
            };
            TCPResult result = await this.signalRClient.ApiRequest(apiRequest);
            if (!result.ok)
            {
                this.ErrorCode = 3008;
                this.ErrorMessage = result.result.ToString();
                return null;
            }
            try
            {
                return JsonConvert.DeserializeObject<PromoExternalCustomerFindResponse>(result.result.ToString());
            }
            catch (Exception ex)
            {
                this.ErrorCode = 3008;
                this.ErrorMessage = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Registers a sale with the promotion. Total, cash, points and skip are sent exactly as
        /// given, with no check that they agree with one another.
        /// </summary>
        public async Task<PromoExternalCreateOperationResponse> CreateOperationAsync(long promo_id, string code, decimal total, decimal cash, decimal points, decimal skip, string receipt_number)
        {
            this.ResetError();
            PromoExternalCreateOperationRequest request = new PromoExternalCreateOperationRequest
            {
                id = promo_id,
                stock_id = SybeTo.Global.Branch.GetWarehouseId(),
                code = code,
                total = total,
                cash = cash,
                points = points,
                skip = skip,
                receipt_id = receipt_number
            };
            TcpApiRequest apiRequest = new TcpApiRequest
            {
                controller = ApiController.ExternalPromo,
                method = ExternalPromoAct.OperationCreate.ToString(),
                model = request
            };
            TCPResult result = await this.signalRClient.ApiRequest(apiRequest);
            // Transport failures and parse failures below share code 3008 and differ only in the
            // message text.
            if (!result.ok)
            {
                this.ErrorCode = 3008;
                this.ErrorMessage = result.result.ToString();
                return null;
            }
            try
            {
                return JsonConvert.DeserializeObject<PromoExternalCreateOperationResponse>(result.result.ToString());
            }
            catch (Exception ex)
            {
                // Here the message is the exception text from a reply that did not match the
                // response shape.
                this.ErrorCode = 3008;
                this.ErrorMessage = ex.Message;
                return null;
            }
        }
    }
}

/*
 * Wraps promo-bonus operations (balance, payments, enrollments, cancellation) as requests sent
 * through a SignalR client. Every core method follows one path: reset the shared error state,
 * build a TcpApiRequest for the PromoBonus controller with the operation name, await the client,
 * then deserialize the response text with Newtonsoft.Json into a typed result. Failures are not
 * thrown but recorded in the instance's error code and message, and the method returns null. A
 * caller should read the error getters after awaiting a call and before starting the next, because
 * each call clears them first.
 */
namespace PromoBonuses
{
    class PromoBonusApi
    {
        /// <summary>
        /// Holds 0 after a reset and 3008 when the response text fails to deserialize; when the
        /// server reports ok as false, only the message is set and the code stays 0, so the null
        /// result or the message must be checked too.
        /// </summary>
        private int errorCode;
        public int GetErrorCode() => this.errorCode;
        void SetErrorCode(int code) => this.errorCode = code;
        private string errorMessage;
        public string GetErrorMessage() => this.errorMessage;
        void SetErrorMessage(string message) => this.errorMessage = message;
        /// <summary>
        /// Runs first in each core operation so that an error left by an earlier call is not
        /// reported for this one. The fields belong to the instance, so calls that overlap on one
        /// instance overwrite each other's error.
        /// </summary>
        private void ResetError()
        {
            this.SetErrorCode(0);
            this.SetErrorMessage("");
        }

        // The names other callers use for the members below.
        public string ErrorMessage() => this.GetErrorMessage();
        public string GetMessageOut() => this.GetErrorMessage();
        /// <summary>
        /// Both names forward straight to GetBalance with the same ids, so they return the
        /// remainder model and perform no separate payability check.
        /// </summary>
        public System.Threading.Tasks.Task<SybeTo.Models.Promo.PromoBonusesRemainder> GetRemainderAsync(long _card_id, long _promo_id) => this.GetBalance(_card_id, _promo_id);
        public System.Threading.Tasks.Task<SybeTo.Models.Promo.PromoBonusesRemainder> CheckCardCanPayByPromoBonus(long _card_id, long _promo_id) => this.GetBalance(_card_id, _promo_id);
        public System.Threading.Tasks.Task<SybeTo.Models.Insert_uuid> CreatePaymentAsync(SybeTo.Models.Promo.PromoBonusCreatePayment _model) => this.CreatePayment(_model);
        public System.Threading.Tasks.Task<SybeTo.Models.Update> PerformPaymentAsync(SybeTo.Models.Promo.PromoBonusPerformPayment _model) => this.PerformPayment(_model);
        /// <summary>
        /// Identical to PerformPaymentAsync; both forward to PerformPayment.
        /// </summary>
        public System.Threading.Tasks.Task<SybeTo.Models.Update> PerformPaymentBonus(SybeTo.Models.Promo.PromoBonusPerformPayment _model) => this.PerformPayment(_model);
        private SybeTo.Persistents.SignalRServer.SignalRClient signalRClient;
        private SybeTo.Persistents.Retail.PersistentRetail persistentRetail;
        /// <summary>
        /// The parameters are ref, but only the references are copied into the fields. The message
        /// starts as "" so GetErrorMessage returns a non-null string before any call, while the
        /// code starts at the int default of 0.
        /// </summary>
        public PromoBonusApi(
            ref SybeTo.Persistents.Retail.PersistentRetail retail,
            ref SybeTo.Persistents.SignalRServer.SignalRClient client)
        {
            this.errorMessage = "";
            this.persistentRetail = retail;
            this.signalRClient = client;
        }
        /// <summary>
        /// Wraps the two ids into a PromoBonusesRemainderGet model before sending, and returns the
        /// deserialized remainder, or null on failure.
        /// </summary>
        public async System.Threading.Tasks.Task<SybeTo.Models.Promo.PromoBonusesRemainder> GetBalance(
            long _card_id,
            long _promo_id)
        {
            SybeTo.Models.Promo.PromoBonusesRemainder result;
            this.ResetError();
            SybeTo.Models.Promo.PromoBonusesRemainderGet model = new SybeTo.Models.Promo.PromoBonusesRemainderGet()
            {
                card_id = _card_id,
                promo_id = _promo_id,
            };
            SybeTo.Models.WelvobexHubClient.TcpApiRequest request = new SybeTo.Models.WelvobexHubClient.TcpApiRequest()
            {
                controller = SybeTo.Models.WelvobexHubClient.ApiController.PromoBonus,
                method = SybeTo.Models.Promo.PromoBonusAct.getBalance.ToString(),
                model = model,
            };
            // Only the deserialization below is inside try, so an exception raised while awaiting
            // ApiRequest reaches the caller instead of being stored as an error.
            SybeTo.Models.WelvobexHubClient.TCPResult response = await this.signalRClient.ApiRequest(request);
            if (!response.ok)
            {
                // On a failed response the result payload's text becomes the message, and no
                // deserialization is attempted.
                this.SetErrorMessage(response.result.ToString());
                return null;
            }
            try
            {
                result = Newtonsoft.Json.JsonConvert.DeserializeObject<SybeTo.Models.Promo.PromoBonusesRemainder>(response.result.ToString());
            }
            catch (System.Exception x)
            {
                // Any deserialization exception, such as text that is not valid JSON for the
                // target type, maps to code 3008 with the exception's message.
                this.SetErrorCode(3008);
                this.SetErrorMessage(x.Message);
                result = null;
            }
            return result;
        }
        /// <summary>
        /// Sends the caller's payment model unchanged under createPayment and reads back an
        /// Insert_uuid; the error handling matches GetBalance.
        /// </summary>
        public async System.Threading.Tasks.Task<SybeTo.Models.Insert_uuid> CreatePayment(
            SybeTo.Models.Promo.PromoBonusCreatePayment _model)
        {
            SybeTo.Models.Insert_uuid result;
            this.ResetError();
            SybeTo.Models.WelvobexHubClient.TcpApiRequest request = new SybeTo.Models.WelvobexHubClient.TcpApiRequest()
            {
                controller = SybeTo.Models.WelvobexHubClient.ApiController.PromoBonus,
                method = SybeTo.Models.Promo.PromoBonusAct.createPayment.ToString(),
                model = _model,
            };
            SybeTo.Models.WelvobexHubClient.TCPResult response = await this.signalRClient.ApiRequest(request);
            if (!response.ok)
            {
                this.SetErrorMessage(response.result.ToString());
                return null;
            }
            try
            {
                result = Newtonsoft.Json.JsonConvert.DeserializeObject<SybeTo.Models.Insert_uuid>(response.result.ToString());
            }
            catch (System.Exception x)
            {
                this.SetErrorCode(3008);
                this.SetErrorMessage(x.Message);
                result = null;
            }
            return result;
        }
        /// <summary>
        /// Sends the model under performPayment and reads back an Update result, with the same
        /// null-on-failure and error rules as the other operations.
        /// </summary>
        public async System.Threading.Tasks.Task<SybeTo.Models.Update> PerformPayment(
            SybeTo.Models.Promo.PromoBonusPerformPayment _model)
        {
            SybeTo.Models.Update result;
            this.ResetError();
            SybeTo.Models.WelvobexHubClient.TcpApiRequest request = new SybeTo.Models.WelvobexHubClient.TcpApiRequest()
            {
                controller = SybeTo.Models.WelvobexHubClient.ApiController.PromoBonus,
                method = SybeTo.Models.Promo.PromoBonusAct.performPayment.ToString(),
                model = _model,
            };
            SybeTo.Models.WelvobexHubClient.TCPResult response = await this.signalRClient.ApiRequest(request);
            if (!response.ok)
            {
                this.SetErrorMessage(response.result.ToString());
                return null;
            }
            try
            {
                result = Newtonsoft.Json.JsonConvert.DeserializeObject<SybeTo.Models.Update>(response.result.ToString());
            }
            catch (System.Exception x)
            {
                this.SetErrorCode(3008);
                this.SetErrorMessage(x.Message);
                result = null;
            }
            return result;
        }
        /// <summary>
        /// Same flow as CreatePayment, but under createEnrollment with an enrollment model; it also
        /// returns an Insert_uuid.
        /// </summary>
        public async System.Threading.Tasks.Task<SybeTo.Models.Insert_uuid> CreateEnrollment(
            SybeTo.Models.Promo.PromoBonusCreateEnrollment _model)
        {
            SybeTo.Models.Insert_uuid result;
            this.ResetError();
            SybeTo.Models.WelvobexHubClient.TcpApiRequest request = new SybeTo.Models.WelvobexHubClient.TcpApiRequest()
            {
                controller = SybeTo.Models.WelvobexHubClient.ApiController.PromoBonus,
                method = SybeTo.Models.Promo.PromoBonusAct.createEnrollment.ToString(),
                model = _model,
            };
            SybeTo.Models.WelvobexHubClient.TCPResult response = await this.signalRClient.ApiRequest(request);
            if (!response.ok)
            {
                this.SetErrorMessage(response.result.ToString());
                return null;
            }
            try
            {
                result = Newtonsoft.Json.JsonConvert.DeserializeObject<SybeTo.Models.Insert_uuid>(response.result.ToString());
            }
            catch (System.Exception x)
            {
                this.SetErrorCode(3008);
                this.SetErrorMessage(x.Message);
                result = null;
            }
            return result;
        }
        /// <summary>
        /// Same flow as PerformPayment, but under performEnrollment; it returns an Update or null.
        /// </summary>
        public async System.Threading.Tasks.Task<SybeTo.Models.Update> PerformEnrollment(
            SybeTo.Models.Promo.PromoBonusPerformEnrollment _model)
        {
            SybeTo.Models.Update result;
            this.ResetError();
            SybeTo.Models.WelvobexHubClient.TcpApiRequest request = new SybeTo.Models.WelvobexHubClient.TcpApiRequest()
            {
                controller = SybeTo.Models.WelvobexHubClient.ApiController.PromoBonus,
                method = SybeTo.Models.Promo.PromoBonusAct.performEnrollment.ToString(),
                model = _model,
            };
            SybeTo.Models.WelvobexHubClient.TCPResult response = await this.signalRClient.ApiRequest(request);
            if (!response.ok)
            {
                this.SetErrorMessage(response.result.ToString());
                return null;
            }
            try
            {
                result = Newtonsoft.Json.JsonConvert.DeserializeObject<SybeTo.Models.Update>(response.result.ToString());
            }
            catch (System.Exception x)
            {
                this.SetErrorCode(3008);
                this.SetErrorMessage(x.Message);
                result = null;
            }
            return result;
        }
        /// <summary>
        /// Takes only a string id and wraps it in a PromoBonusCancelPayment model; the value is not
        /// checked here, so a null or empty id is sent to the server as given.
        /// </summary>
        public async System.Threading.Tasks.Task<SybeTo.Models.Update> CancelPayment(
            string _uuid)
        {
            SybeTo.Models.Update result;
            this.ResetError();
            SybeTo.Models.WelvobexHubClient.TcpApiRequest request = new SybeTo.Models.WelvobexHubClient.TcpApiRequest()
            {
                controller = SybeTo.Models.WelvobexHubClient.ApiController.PromoBonus,
                method = SybeTo.Models.Promo.PromoBonusAct.cancelPayment.ToString(),
                model = new SybeTo.Models.Promo.PromoBonusCancelPayment()
                {
                    uuid = _uuid,
                },
            };
            // The await comes after the model is built, so the id is captured before the request
            // leaves.
            SybeTo.Models.WelvobexHubClient.TCPResult response = await this.signalRClient.ApiRequest(request);
            if (!response.ok)
            {
                this.SetErrorMessage(response.result.ToString());
                return null;
            }
            try
            {
                result = Newtonsoft.Json.JsonConvert.DeserializeObject<SybeTo.Models.Update>(response.result.ToString());
            }
            catch (System.Exception x)
            {
                // Uses the same 3008 code as every other operation, so the code alone does not
                // tell which operation failed to parse.
                this.SetErrorCode(3008);
                this.SetErrorMessage(x.Message);
                result = null;
            }
            return result;
        }
    }
}

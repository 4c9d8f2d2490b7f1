/*
 * Sends delivery-order and courier requests to a server through a shared SignalR client and turns
 * each reply into typed models. Every request method follows the same path: clear the error state,
 * build a request model, send it with a controller and a method name, then either store the reply
 * text as the error and return null, or deserialize the reply's result string with Json.NET.
 * Failure is signalled only by a null result plus the per-instance error code and message, which
 * the next call overwrites. Callers should therefore read the error right after awaiting the call
 * it belongs to.
 */
using System;
using System.Threading.Tasks;

using Newtonsoft.Json;

using System.Net.Http;
using SybeTo.Models.WelvobexHubClient;
using SybeTo.Models.DocOrderDeliverys;

namespace SybeTo.Api
{
    /// <summary>
    /// One instance holds one client and one error state, so overlapping calls on the same instance
    /// share that state.
    /// </summary>
    class DocOrderDeliveryApi
    {
        #region Атрибуты

        /// <summary>
        /// Stays 0 when the server reports failure, because only the message is filled then; it
        /// becomes 3008 only when a reply could not be deserialized.
        /// </summary>
        private int errorCode;
        private string errorMessage;
        private SybeTo.Persistents.SignalRServer.SignalRClient signalRClient;
        public int GetErrorCode() { return errorCode; }
        private void SetErrorCode(int d) { errorCode = d; }
        public string GetErrorMessage() { return errorMessage; }
        private void SetErrorMessage(string d) { errorMessage = d; }

        #endregion

        /// <summary>
        /// Runs first in every request method, so an error from an earlier call never survives into
        /// the next one.
        /// </summary>
        private void ResetError()
        {
            SetErrorCode(0);
            SetErrorMessage("");
        }

        /// <summary>
        /// Stores the passed client; every request of this instance goes through it, and the error
        /// code starts at its default of 0.
        /// </summary>
        public DocOrderDeliveryApi(ref SybeTo.Persistents.SignalRServer.SignalRClient d)
        {
            errorMessage = "";
            signalRClient = d;
        }

        // The names other callers use for the members below.
        public string ErrorMessage() => GetErrorMessage();
        public string GetMessageOut() => GetErrorMessage();
        /// <summary>
        /// Forwards unchanged to SetStatus, so it has the same null-on-failure contract.
        /// </summary>
        public Task<SybeTo.Models.Update> UpdateStatusAsync(long _doc_order_delivery_id, DocOrderDelivery_StatusEnum _status) => SetStatus(_doc_order_delivery_id, _status);

        /// <summary>
        /// This client under the name the return form uses.
        /// </summary>
        public class DocOrderDeliveryClient : DocOrderDeliveryApi
        {
            public DocOrderDeliveryClient(ref SybeTo.Persistents.SignalRServer.SignalRClient d) : base(ref d) { }
            public string GetLastError() => GetErrorMessage();
            /// <summary>
            /// Swaps to the parameter order of GetDocOrderDeliveries, code first and then id.
            /// </summary>
            public Task<DocOrderDelivery[]> GetByCode(string _doc_order_delivery_code, long _doc_order_delivery_id) => GetDocOrderDeliveries(_doc_order_delivery_code, _doc_order_delivery_id);
        }

        /// <summary>
        /// Each filter is added only when it is meaningful. For example, id 0 with code "  " sends
        /// a model with neither filter set, while id 42 with code "A" sends ids [42] and code "A".
        /// </summary>
        public async Task<DocOrderDelivery[]> GetDocOrderDeliveries(string _doc_order_delivery_code = "", long _doc_order_delivery_id = 0)
        {
            ResetError();
            var _model_DocOrderDeliveryGet = new DocOrderDeliveryGet();
            // Zero and negative ids leave ids unset rather than sending an empty array.
            if (_doc_order_delivery_id > 0) _model_DocOrderDeliveryGet.ids = new long[] { _doc_order_delivery_id };
            // A null, empty or whitespace-only code is not sent.
            if (!String.IsNullOrWhiteSpace(_doc_order_delivery_code)) _model_DocOrderDeliveryGet.code = _doc_order_delivery_code;

            var a1 = await signalRClient.ApiRequest(new TcpApiRequest
            {
                controller = ApiController.DocOrderDelivery,
                method = DocOrderDeliveryMethod.Get.ToString(),
                model = _model_DocOrderDeliveryGet,
            });
            // The server's result text becomes the error message; the error code keeps the 0 set
            // by ResetError.
            if (!a1.ok) { SetErrorMessage(a1.result.ToString()); return null; }
            try
            {
                // The result is turned back into a string and parsed, so any malformed or
                // mismatched reply ends in the catch with code 3008.
                var a2 = JsonConvert.DeserializeObject<DocOrderDelivery[]>(a1.result.ToString());
                return a2;
            }
            catch (Exception ex) { SetErrorCode(3008); SetErrorMessage(ex.Message); return null; }
        }

        /// <summary>
        /// Searches couriers page by page; search, limit and offset go to the server unchecked.
        /// </summary>
        public async Task<DeliveryCourier[]> GetDeliveryCouriers(string _search, int _limit, int _offset)
        {
            ResetError();
            var _model_DocOrderDeliveryGet = new DeliveryCourierGet() { search = _search, limit = _limit, offset = _offset };

            // Uses the DeliveryCourier controller, but takes its method name from the
            // delivery-order method enum.
            var a1 = await signalRClient.ApiRequest(new TcpApiRequest
            {
                controller = ApiController.DeliveryCourier,
                method = DocOrderDeliveryMethod.Get.ToString(),
                model = _model_DocOrderDeliveryGet,
            });
            if (!a1.ok) { SetErrorMessage(a1.result.ToString()); return null; }
            try
            {
                var a2 = JsonConvert.DeserializeObject<DeliveryCourier[]>(a1.result.ToString());
                return a2;
            }
            catch (Exception ex) { SetErrorCode(3008); SetErrorMessage(ex.Message); return null; }
        }

        /// <summary>
        /// Attaches a delivery order to an operating cash desk that the caller does not choose.
        /// </summary>
        public async Task<SybeTo.Models.Update> SetOperatingCash(long _doc_order_delivery_id)
        {
            ResetError();
            var _model_data = new DocOrderDelivery_SetOperatingCash()
            {
                id = _doc_order_delivery_id,
                operating_cash_id = SybeTo.Persistents.CashShift.CashShiftSimple.GetCurrentCashShift().operating_cash_id,
            };

            var a1 = await signalRClient.ApiRequest(new TcpApiRequest
            {
                controller = ApiController.DocOrderDelivery,
                method = DocOrderDeliveryMethod.SetOperatingCash.ToString(),
                model = _model_data,
            });
            if (!a1.ok) { SetErrorMessage(a1.result.ToString()); return null; }
            try
            {
                var a2 = JsonConvert.DeserializeObject<SybeTo.Models.Update>(a1.result.ToString());
                return a2;
            }
            catch (Exception ex) { SetErrorCode(3008); SetErrorMessage(ex.Message); return null; }
        }

        /// <summary>
        /// Sends a new status for one order; the reply is parsed as an Update result.
        /// </summary>
        public async Task<SybeTo.Models.Update> SetStatus(long _doc_order_delivery_id, DocOrderDelivery_StatusEnum _status)
        {
            ResetError();
            var _model_data = new DocOrderDelivery_SetStatus()
            {
                id = _doc_order_delivery_id,
                status = _status,
            };

            var a1 = await signalRClient.ApiRequest(new TcpApiRequest
            {
                controller = ApiController.DocOrderDelivery,
                method = DocOrderDeliveryMethod.SetStatus.ToString(),
                model = _model_data,
            });
            if (!a1.ok) { SetErrorMessage(a1.result.ToString()); return null; }
            try
            {
                var a2 = JsonConvert.DeserializeObject<SybeTo.Models.Update>(a1.result.ToString());
                return a2;
            }
            catch (Exception ex) { SetErrorCode(3008); SetErrorMessage(ex.Message); return null; }
        }

        /// <summary>
        /// Links a retail card by its id to the order, using the same request and reply pattern as
        /// SetStatus.
        /// </summary>
        public async Task<SybeTo.Models.Update> SetRetailCard(long _doc_order_delivery_id, long _card_id)
        {
            ResetError();
            var _model_data = new DocOrderDelivery_SetRetailCard()
            {
                id = _doc_order_delivery_id,
                card_id = _card_id,
            };

            var a1 = await signalRClient.ApiRequest(new TcpApiRequest
            {
                controller = ApiController.DocOrderDelivery,
                method = DocOrderDeliveryMethod.SetRetailCard.ToString(),
                model = _model_data,
            });
            if (!a1.ok) { SetErrorMessage(a1.result.ToString()); return null; }
            try
            {
                var a2 = JsonConvert.DeserializeObject<SybeTo.Models.Update>(a1.result.ToString());
                return a2;
            }
            catch (Exception ex) { SetErrorCode(3008); SetErrorMessage(ex.Message); return null; }
        }

        /// <summary>
        /// Assigns a courier by id to the order; the ids would typically come from
        /// GetDeliveryCouriers.
        /// </summary>
        public async Task<SybeTo.Models.Update> SetCourier(long _doc_order_delivery_id, long _courier_id)
        {
            ResetError();
            var _model_data = new SybeTo.Models.DocOrderDeliverys.DocOrderDeliverySet_Courier()
            {
                id = _doc_order_delivery_id,
                courier_id = _courier_id,
            };

            var a1 = await signalRClient.ApiRequest(new TcpApiRequest
            {
                controller = ApiController.DocOrderDelivery,
                method = DocOrderDeliveryMethod.SetCourier.ToString(),
                model = _model_data,
            });
            if (!a1.ok) { SetErrorMessage(a1.result.ToString()); return null; }
            try
            {
                // Reply handling is the same as in the other setters: null with 3008 and the
                // exception text when parsing fails.
                var a2 = JsonConvert.DeserializeObject<SybeTo.Models.Update>(a1.result.ToString());
                return a2;
            }
            catch (Exception ex) { SetErrorCode(3008); SetErrorMessage(ex.Message); return null; }
        }
    }
}

/*
 * Gives the forms their own class and member names for the hub API clients. Each class derives
 * from one of five base clients: it passes the SignalRClient, and for the promo clients also the
 * PersistentRetail, by ref to the base constructor and keeps no state of its own. Each call
 * returns the base method's task unchanged, so the caller awaits the hub call directly. The error
 * members only read the base client's error code or message under the name a form expects.
 */
using System.Threading.Tasks;
using SybeTo.Models;
using SybeTo.Models.DocOrderDeliverys;
using SybeTo.Models.ExternalPromo;
using SybeTo.Models.OrderDeliveryOperations;
using SybeTo.Models.Promo;
using SybeTo.Models.RetailCustomers;
using SybeTo.Persistents.Retail;
using SybeTo.Persistents.SignalRServer;

// The hub API clients under the other names and member names the forms use. Each class is the
// fullest copy (DocOrderDeliveryApi, OrderDeliveryOperationsData, PromoBonusApi,
// RetailCustomerApi, ExternalPromoService) under another name; each member forwards in one line.

namespace SybeTo
{
    /// <summary>
    /// Error and ErrorDescription return the same message, and GetDocOrderDeliverysAsync and
    /// GetByFilter reach the same base query; the only difference is that the first query method
    /// can be called without a filter.
    /// </summary>
    internal class PersistentOrderDelivery : Api.DocOrderDeliveryApi
    {
        public PersistentOrderDelivery(ref SignalRClient client) : base(ref client) { }
        public string ErrorDescription => GetErrorMessage();
        public string Error => GetErrorMessage();
        /// <summary>
        /// Called with no arguments, this passes code "" and id 0 on to GetDocOrderDeliveries.
        /// </summary>
        public Task<DocOrderDelivery[]> GetDocOrderDeliverysAsync(string code = "", long id = 0) => GetDocOrderDeliveries(code, id);
        public Task<DocOrderDelivery[]> GetByFilter(string code, long id) => GetDocOrderDeliveries(code, id);
        /// <summary>
        /// Passes the given status through unchanged, so the status written is whichever one the
        /// caller supplies.
        /// </summary>
        public Task<Update> SetDocStatusFinished(long id, DocOrderDelivery_StatusEnum status) => SetStatus(id, status);
        /// <summary>
        /// Only the order delivery id is sent, and the base SetOperatingCash call does the update.
        /// </summary>
        public Task<Update> UpdateOrderDeliveryIsSaleAsync(long order_delivery_id) => SetOperatingCash(order_delivery_id);
    }

    /// <summary>
    /// Used for courier lookup and courier assignment on a delivery document.
    /// </summary>
    internal class APIDocDeliveryClient : Api.DocOrderDeliveryApi
    {
        public APIDocDeliveryClient(ref SignalRClient client) : base(ref client) { }
        /// <summary>
        /// Returns the error message text and does not throw or return an exception object.
        /// </summary>
        public string GetException() => GetErrorMessage();
        /// <summary>
        /// Passes limit and offset straight through, so the caller chooses the page size and the
        /// start of the page.
        /// </summary>
        public Task<DeliveryCourier[]> GetDeliveryCourier(string search, int limit, int offset) => GetDeliveryCouriers(search, limit, offset);
        public Task<Update> PutDocOrderCourierAssign(long doc_order_delivery_id, long courier_id) => SetCourier(doc_order_delivery_id, courier_id);
    }

    internal class DocOrderDeliveryServer : Api.DocOrderDeliveryApi
    {
        public DocOrderDeliveryServer(ref SignalRClient client) : base(ref client) { }
        public string ErrorDescription => GetErrorMessage();
        public Task<DocOrderDelivery[]> GetFromDB(string code, long id) => GetDocOrderDeliveries(code, id);
    }

    /// <summary>
    /// Groups the two updates that change a delivery document's retail card and its status.
    /// </summary>
    internal class UpdateService : Api.DocOrderDeliveryApi
    {
        public UpdateService(ref SignalRClient client) : base(ref client) { }
        public string error => GetErrorMessage();
        public Task<Update> RefreshDocOrderDeliveryRetailCard(long doc_order_delivery_id, long card_id) => SetRetailCard(doc_order_delivery_id, card_id);
        public Task<Update> UpdateDocOrderDeliveryStatus(long doc_order_delivery_id, DocOrderDelivery_StatusEnum status) => SetStatus(doc_order_delivery_id, status);
    }

    /// <summary>
    /// The operations base class exposes its error as Message rather than through GetErrorMessage,
    /// so the operations wrappers here read that property.
    /// </summary>
    internal class OrderDeliveryPersistent : Areas.OrderDeliveryOperations.OrderDeliveryOperationsData
    {
        public OrderDeliveryPersistent(ref SignalRClient client) : base(ref client) { }
        public string Error => Message;
        /// <summary>
        /// The whole array goes to the base in one call, which returns one Update result for all of
        /// it.
        /// </summary>
        public Task<Update> SendToReturn(OrderDeliveryOperation_SendToReturn[] operations) => SendOperationsToReturn(operations);
        public Task<Update> SetFinish(OrderDeliveryOperation_Finish operation) => FinishOperations(operation);
    }

    internal class PersistentOrderDeliveryOperations : Areas.OrderDeliveryOperations.OrderDeliveryOperationsData
    {
        public PersistentOrderDeliveryOperations(ref SignalRClient client) : base(ref client) { }
        public string ErrorDescription => Message;
        /// <summary>
        /// Forwards to GetOperations with the delivery id given.
        /// </summary>
        public Task<OrderDeliveryOperation[]> GetOrderDeliveryOperationsAsync(long order_delivery_id) => GetOperations(order_delivery_id);
    }

    /// <summary>
    /// Unlike the order clients, the promo clients need the PersistentRetail as well, also passed
    /// by ref.
    /// </summary>
    internal class PromoClient : PromoBonuses.PromoBonusApi
    {
        public PromoClient(ref PersistentRetail retail, ref SignalRClient client) : base(ref retail, ref client) { }
        /// <summary>
        /// Returns the base client's numeric error code, next to the message from
        /// GetErrorDescription.
        /// </summary>
        public int GetErrorNo() => GetErrorCode();
        public string GetErrorDescription() => GetErrorMessage();
        public Task<PromoBonusesRemainder> GetBonusesRemainderAsync(long card_id, long promo_id) => GetBalance(card_id, promo_id);
    }

    /// <summary>
    /// The retail customer base class keeps its error in the response_error_code and
    /// response_error_message members, which these two methods return.
    /// </summary>
    internal class RetailCustomersClient : HubApi.RetailCustomerApi
    {
        public RetailCustomersClient(ref SignalRClient client) : base(ref client) { }
        public int GetErrorNo() => response_error_code;
        public string GetErrorDescription() => response_error_message;
        public Task<RetailCustomer_ItemPurchases[]> GetItemPurchasesAsync(RetailCustomer_Purchase_Request request) => GetFavoritePurchases(request);
    }

    /// <summary>
    /// Keeps the same error code and message as ExternalPromoCheck, under property names here.
    /// </summary>
    internal class ExternalPromoPersistence : ExternalPromoServices.ExternalPromoService
    {
        public ExternalPromoPersistence(ref PersistentRetail retail, ref SignalRClient client) : base(ref retail, ref client) { }
        public int ErrorNo => ErrorCode;
        public string ErrorText => ErrorMessage;
        /// <summary>
        /// The seven arguments go to CreateOperationAsync in the same order, with the four amounts
        /// as decimals.
        /// </summary>
        public Task<PromoExternalCreateOperationResponse> Create(long promo_id, string code, decimal total, decimal cash, decimal points, decimal skip, string receipt_number) => CreateOperationAsync(promo_id, code, total, cash, points, skip, receipt_number);
    }
}

namespace PromoClients
{
    internal class PromoOperationClient : PromoBonuses.PromoBonusApi
    {
        public PromoOperationClient(ref PersistentRetail retail, ref SignalRClient client) : base(ref retail, ref client) { }
        public string GetError() => GetErrorMessage();
        /// <summary>
        /// Hands the uuid to CancelPayment, which returns an Update for the cancellation.
        /// </summary>
        public Task<Update> CancelOperationAsync(string uuid) => CancelPayment(uuid);
    }
}

namespace OrderDeliveryOperationApi
{
    internal class OrderDeliveryOperationClient : SybeTo.Areas.OrderDeliveryOperations.OrderDeliveryOperationsData
    {
        public OrderDeliveryOperationClient(ref SignalRClient client) : base(ref client) { }
        public string GetLastError() => Message;
        /// <summary>
        /// This is the same GetOperations call as GetOrderDeliveryOperationsAsync, with the id
        /// named as a document id.
        /// </summary>
        public Task<OrderDeliveryOperation[]> GetByDocumentId(long doc_order_delivery_id) => GetOperations(doc_order_delivery_id);
    }
}

namespace ExternalPromoServerDBWorker
{
    internal class ExternalPromoCheck : ExternalPromoServices.ExternalPromoService
    {
        public ExternalPromoCheck(ref PersistentRetail retail, ref SignalRClient client) : base(ref retail, ref client) { }
        public int get_error_no() => ErrorCode;
        public string get_error_description() => ErrorMessage;
        /// <summary>
        /// Despite the method name, this calls CancelOperationAsync with the promo id and the
        /// operation id.
        /// </summary>
        public Task<PromoExternalCancelOperationResponse> external_promo_refund_promo_balance(long promo_id, string opr_id) => CancelOperationAsync(promo_id, opr_id);
    }
}

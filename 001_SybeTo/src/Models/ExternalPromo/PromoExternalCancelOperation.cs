/*
 * Carries the data for cancelling an external promo operation: the request identifies it by id,
 * stock_id and opr_id, and the response returns four decimal amounts.
 */
namespace SybeTo.Models.ExternalPromo
{
    public class PromoExternalCancelOperationRequest
    {
        public long id { get; set; }
        public long stock_id { get; set; }
        public string opr_id { get; set; }
    }
    public class PromoExternalCancelOperationResponse
    {
        public string id { get; set; }
        public decimal total { get; set; }
        public decimal cash { get; set; }
        public decimal skip { get; set; }
        public decimal points { get; set; }
    }
}

/*
 * Carries the data for creating an external promo operation. The request sends a customer
 * reference, a code, a stock, a receipt and four decimal amounts. The response echoes the same
 * four amounts under a string id.
 */
namespace SybeTo.Models.ExternalPromo
{
    public class PromoExternalCreateOperationRequest
    {
        public long id { get; set; }
        public string user_id { get; set; }
        public string code { get; set; }
        public long stock_id { get; set; }
        public string receipt_id { get; set; }
        public decimal total { get; set; }
        public decimal skip { get; set; }
        public decimal cash { get; set; }
        public decimal points { get; set; }
    }

    public class PromoExternalCreateOperationResponse
    {
        /// <summary>
        /// Unlike the request's numeric id, this id is a string.
        /// </summary>
        public string id { get; set; }
        public decimal total { get; set; }
        public decimal cash { get; set; }
        public decimal skip { get; set; }
        public decimal points { get; set; }
    }
}

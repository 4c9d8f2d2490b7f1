/*
 * Carries the data for looking up a customer in an external promo service. The query uses a code
 * or phone plus an amount. The answer holds the customer's discounts, balance and max_points.
 */
namespace SybeTo.Models.ExternalPromo
{
    public class PromoExternalCustomerFindRequest
    {
        public long id { get; set; }
        public long stock_id { get; set; }
        public string code { get; set; }
        public string phone { get; set; }
        public decimal amount { get; set; }
    }


    public class PromoExternalCustomerFindResponse
    {
        /// <summary>
        /// This is a string here, although the request id is numeric.
        /// </summary>
        public string id { get; set; }
        public string name { get; set; }
        public decimal discount_percent { get; set; }
        public decimal discount_amount { get; set; }
        public decimal balance { get; set; }
        public decimal max_points { get; set; }
    }


}

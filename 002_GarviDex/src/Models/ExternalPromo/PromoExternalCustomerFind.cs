/*
 * Models for finding a customer by code or phone for a stock and amount. The response gives the
 * customer's name, discount as percent and amount, balance and max_points.
 */
namespace GarviDex.Models.ExternalPromo
{
    /// <summary>
    /// Для запроса в анкете
    /// </summary>
    public class PromoExternalCustomerFindRequest
    {
        public long id { get; set; }
        public long stock_id { get; set; }
        public string code { get; set; }
        public string phone { get; set; }
        public decimal amount { get; set; }
    }

    /// <summary>
    /// Для ответа в анкете
    /// </summary>
    public class PromoExternalCustomerFindResponse
    {
        /// <summary>
        /// A string here, while the request id is a long.
        /// </summary>
        public string id { get; set; }
        public string name { get; set; }
        public decimal discount_percent { get; set; }
        public decimal discount_amount { get; set; }
        public decimal balance { get; set; }
        public decimal max_points { get; set; }
    }
}

/*
 * Models for creating an operation. The request carries user, code, stock and receipt references
 * plus total, skip, cash and points amounts. The response echoes the same four amounts.
 */
namespace GarviDex.Models.ExternalPromo
{
    /// <summary>
    /// Для запроса в анкете
    /// </summary>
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

    /// <summary>
    /// Для ответа в анкете
    /// </summary>
    public class PromoExternalCreateOperationResponse
    {
        /// <summary>
        /// Unlike the request's long id, the response id is a string.
        /// </summary>
        public string id { get; set; }
        public decimal total { get; set; }
        public decimal cash { get; set; }
        public decimal skip { get; set; }
        public decimal points { get; set; }
    }
}

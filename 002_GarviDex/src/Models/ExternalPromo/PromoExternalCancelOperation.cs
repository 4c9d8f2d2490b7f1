namespace GarviDex.Models.ExternalPromo
{
    /// <summary>
    /// Для запроса в анкете
    /// </summary>
    public class PromoExternalCancelOperationRequest
    {
        public long id { get; set; }
        public long stock_id { get; set; }
        /// <summary>
        /// Operation id from the create-operation response, as a string.
        /// </summary>
        public string opr_id { get; set; }
    }

    /// <summary>
    /// Для ответа в анкете
    /// </summary>
    public class PromoExternalCancelOperationResponse
    {
        /// <summary>
        /// Amounts reported back for the cancelled operation.
        /// </summary>
        public string id { get; set; }
        public decimal total { get; set; }
        public decimal cash { get; set; }
        public decimal skip { get; set; }
        public decimal points { get; set; }
    }
}

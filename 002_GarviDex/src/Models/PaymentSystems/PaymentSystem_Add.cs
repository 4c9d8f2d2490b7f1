/*
 * Groups the fields of an add-payment request, nesting a PaymentSystem_Account for the sale code
 * and a PaymentSystem_Detail for the discount, shipping and item breakdown.
 */
namespace GarviDex.Models.PaymentSystems
{
    public class PaymentSystem_Add
    {
        public string doc_id { get; set; }
        public long payment_type_id { get; set; }
        public string token { get; set; }
        public decimal amount { get; set; }
        public string description { get; set; }
        public PaymentSystem_Account account { get; set; }
        public PaymentSystem_Detail detail { get; set; }
        public long operating_cash_id { get; set; }
    }
}

/*
 * Records a payment entry linking a document, a payment type, an added amount and a response
 * identifier.
 */
namespace SybeTo.Models.PaymentSystems
{
    public class LocalPay
    {
        public string document_uuid { get; set; }
        public decimal adding_amount { get; set; }
        public long payment_type_id { get; set; }
        public string response_uuid { get; set; }
    }
}

/*
 * Payload for adding a payment: document id, payment type, token, amount, description, nested
 * account and itemised detail, tied to an operating cash id.
 */
namespace SybeTo.Models.PaymentSystems
{
    public class PaymentSystem_Add 
    {
        public string doc_id            { get; set; }
        public long payment_type_id     { get; set; }
        public string token              { get; set; }
        public decimal amount           { get; set; }
        public string description      { get; set; }
        public PaymentSystem_Account account      { get; set; }
        public PaymentSystem_Detail detail       { get; set; }
        public long operating_cash_id { get; set; }

    }
}

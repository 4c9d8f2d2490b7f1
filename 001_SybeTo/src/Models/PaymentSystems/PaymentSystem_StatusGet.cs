/*
 * Payment id plus operating cash id, the same pair as PaymentSystem_Cancel.
 */
namespace SybeTo.Models.PaymentSystems
{
    public class PaymentSystem_StatusGet
    {
        public string id { get; set; }
        public long operating_cash_id { get; set; }
    }
}

/*
 * Payment id plus operating cash id, the same pair as PaymentSystem_StatusGet.
 */
namespace SybeTo.Models.PaymentSystems
{
    public class PaymentSystem_Cancel
    {
        public string id { get; set; }
        public long operating_cash_id { get; set; }
    }
}

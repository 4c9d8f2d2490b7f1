/*
 * Pairs a payment id string with an operating cash id for a cancel request.
 */
namespace GarviDex.Models.PaymentSystems
{
    public class PaymentSystem_Cancel
    {
        public string id { get; set; }
        public long operating_cash_id { get; set; }
    }
}

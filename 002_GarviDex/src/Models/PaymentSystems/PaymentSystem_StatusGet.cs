/*
 * Identifies a payment by id and operating cash id for a status lookup.
 */
namespace GarviDex.Models.PaymentSystems
{
    public class PaymentSystem_StatusGet
    {
        public string id { get; set; }
        public long operating_cash_id { get; set; }
    }
}

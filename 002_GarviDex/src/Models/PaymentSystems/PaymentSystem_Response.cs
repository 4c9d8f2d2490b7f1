/*
 * Returns a payment id with a status object and a separate numeric system status.
 */
namespace GarviDex.Models.PaymentSystems
{
    public class PaymentSystem_Response
    {
        public string id { get; set; }
        public PaymentSystem_Status status { get; set; }
        public long system_status { get; set; }
    }
}


/*
 * Pairs a string id with a typed status and a raw numeric system_status.
 */
namespace SybeTo.Models.PaymentSystems
{
    public class PaymentSystem_Response
    {
        public string id { get; set; }
        public PaymentSystem_Status status { get; set; }
        public long system_status { get; set; }
    }
}

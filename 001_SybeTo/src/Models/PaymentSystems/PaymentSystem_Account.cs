/*
 * Carries a sale code; PaymentSystem_Add nests it as its account.
 */
namespace SybeTo.Models.PaymentSystems
{
    public class PaymentSystem_Account
    {
        public string sale_code { get; set; }
    }
}

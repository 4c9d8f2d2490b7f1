/*
 * Holds the single sale code string that a payment request nests under its account field.
 */
namespace GarviDex.Models.PaymentSystems
{
    public class PaymentSystem_Account
    {
        public string sale_code { get; set; }
    }
}

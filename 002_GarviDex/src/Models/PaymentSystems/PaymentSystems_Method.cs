/*
 * Action selector for payment system requests: Default 0, then Add, Cancel and GetStatus at 1 to
 * 3.
 */
namespace GarviDex.Models.PaymentSystems
{
    public enum PaymentSystems_Method
    {
        Default,
        Add,
        Cancel,
        GetStatus
    }
}

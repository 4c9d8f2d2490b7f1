/*
 * Payment system requests Add, Cancel and GetStatus as 1–3; zero is Default.
 */
namespace SybeTo.Models.PaymentSystems
{
    public enum PaymentSystems_Method
    {
        Default = 0
        , Add = 1
        , Cancel = 2
        , GetStatus = 3
    }
}

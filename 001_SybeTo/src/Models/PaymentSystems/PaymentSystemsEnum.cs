/*
 * Payment systems as long; Bonus, PAX and Ingenico are negative, and NONE aliases Default (0).
 */
namespace SybeTo.Models.PaymentSystems
{
    public enum PaymentSystemsEnum : long
    {
        Bonus = -3
        , PAX = -2
        , Ingenico = -1
        , Default = 0
        , NONE = Default
        , PayMe = 1
        , Click = 2
        , UzumPay = 3
        , AnorCheck = 4
    }
}

/*
 * Bonus actions numbered 1–6 with no zero member, so an unset value matches none.
 */
namespace SybeTo.Models.Promo
{
    public enum PromoBonusAct
    {
        getBalance = 1
        , createPayment = 2
        , performPayment = 3
        , createEnrollment = 4
        , performEnrollment = 5
        , cancelPayment = 6
    }
}

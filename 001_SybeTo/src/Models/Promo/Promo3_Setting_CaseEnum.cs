/*
 * Cases numbered 1–3; zero is Default, the value of an unset field.
 */
namespace SybeTo.Models.Promo
{
    public enum Promo3_Setting_CaseEnum
    {
        Default = 0
        , ItemExsistInCheque = 1
        , ChequeAmount = 2
        , ChequeAmount2 = 3
    }
}

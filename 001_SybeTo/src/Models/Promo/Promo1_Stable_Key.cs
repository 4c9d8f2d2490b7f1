/*
 * Keys 1–4 of Promo1_Key with the same names and values, plus Default.
 */
namespace SybeTo.Models.Promo
{
    public enum Promo1_Stable_Key
    {
        Default = 0
        , general_settings = 1
        , one_time_enrollment = 2
        , one_time_withdrawal = 3
        , birthday_enrollment = 4
    }
}

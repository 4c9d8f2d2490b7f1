/*
 * Values 1–4 line up with Promo1_Stable_Key and 5, 7, 8 with Promo1_Dynamic_Key; 6 is skipped.
 */
namespace SybeTo.Models.Promo
{
    public enum Promo1_Key
    {
        Default = 0
        , general_settings = 1
        , one_time_enrollment = 2
        , one_time_withdrawal = 3
        , birthday_enrollment = 4
        , holiday_enrollment = 5
        , item_group = 7
        , item = 8
        , promo_platform_id = 9
    }
}

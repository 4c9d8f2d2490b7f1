/*
 * Periods day to year as 1–4, the same numbers as PromoCardSetting_ExpiryDatePeriod.
 */
namespace SybeTo.Models.Promo
{
    public enum PromoCardSetting_Period
    {
        app_day = 1
        , app_week = 2
        , app_month = 3
        , app_year = 4
    }
}

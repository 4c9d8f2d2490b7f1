/*
 * Periods day, week, month and year as 1–4, matching PromoCardSetting_Period value for value.
 */
namespace SybeTo.Models.Promo
{
    public enum PromoCardSetting_ExpiryDatePeriod
    {
        app_day = 1
        , app_week = 2
        , app_month = 3
        , app_year = 4
    }
}

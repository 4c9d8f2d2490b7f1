/*
 * WithDiscount is 0, so an unset value reads as WithDiscount.
 */
namespace SybeTo.Models.Promo
{
    public enum PromoCardSetting_OneTimeEnrollment_Type
    {
        WithDiscount = 0
        , WithOutDiscount = 1
    }
}

namespace SybeTo.Models.Promo
{
    /// <summary>
    /// Keys of a voucher program's configuration entries, compared by name with
    /// PromoCardSetting2.key.
    /// </summary>
    public enum PromoCardConfigKeyId
    {
        Default = 0
        , promo_platform_config = 1
    }
}

namespace SybeTo.Models.Promo
{
    /// <summary>
    /// Whether a card program's one-time withdrawal limit (max_value) applies.
    /// </summary>
    public enum PromoCardSetting_OneTimeWithdrawal_Type
    {
        Disable = 0
        , Enable = 1
    }
}

namespace GarviDex.Models.Promo
{
    /// <summary>
    /// Остаток бонусов по карте
    /// </summary>
    public class PromoBonusesRemainder
    {
        /// <summary>
        /// Current bonus balance on one card in one promotion.
        /// </summary>
        public decimal value { get; set; }
    }

    /// <summary>
    /// Входящая модель остатка
    /// </summary>
    public class PromoBonusesRemainderGet
    {
        /// <summary>
        /// Card and promotion together identify the balance.
        /// </summary>
        public long card_id { get; set; }
        public long promo_id { get; set; }
    }
}

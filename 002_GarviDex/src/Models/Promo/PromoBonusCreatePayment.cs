namespace GarviDex.Models.Promo
{
    /// <summary>
    /// Создание платежа списания бонусов по карте покупателя
    /// </summary>
    public class PromoBonusCreatePayment
    {
        /// <summary>
        /// Draft payment spending bonuses, linked to a sale document by its uuid.
        /// </summary>
        public long card_id { get; set; }
        public long promo_id { get; set; }
        public string document_uuid { get; set; }
        /// <summary>
        /// Set for a return document.
        /// </summary>
        public bool is_return { get; set; }
        public decimal value { get; set; }
    }

    /// <summary>
    /// Провести платеж
    /// </summary>
    public class PromoBonusPerformPayment
    {
        /// <summary>
        /// Uuid of a payment created earlier.
        /// </summary>
        public string uuid { get; set; }
    }
}

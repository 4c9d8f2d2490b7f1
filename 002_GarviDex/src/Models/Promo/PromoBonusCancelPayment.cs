namespace GarviDex.Models.Promo
{
    /// <summary>
    /// Отменить платеж
    /// </summary>
    public class PromoBonusCancelPayment
    {
        /// <summary>
        /// Uuid of the payment to cancel.
        /// </summary>
        public string uuid { get; set; }
    }
}

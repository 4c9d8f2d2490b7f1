/*
 * Describes a payment's breakdown as one discount entry, one shipping entry and an array of item
 * lines. The discount and shipping entries are each a title with a price, and each item line adds
 * a count.
 */
namespace GarviDex.Models.PaymentSystems
{
    public class PaymentSystem_DetailDiscount
    {
        public string title { get; set; }
        public decimal price { get; set; }
    }
    public class PaymentSystem_DetailShipping
    {
        public string title { get; set; }
        public decimal price { get; set; }
    }
    public class PaymentSystem_DetailItems
    {
        public string title { get; set; }
        public decimal price { get; set; }
        /// <summary>
        /// Count is decimal rather than integer, so a fractional quantity such as 0.5 can be
        /// stated.
        /// </summary>
        public decimal count { get; set; }
    }
    public class PaymentSystem_Detail
    {
        public PaymentSystem_DetailDiscount discount { get; set; }
        public PaymentSystem_DetailShipping shipping { get; set; }
        public PaymentSystem_DetailItems[] items { get; set; }
    }
}

/*
 * Breakdown nested in PaymentSystem_Add.detail: one discount and one shipping line, each a title
 * and price, plus an array of items that each add a count to title and price.
 */
namespace SybeTo.Models.PaymentSystems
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
        /// Count is decimal, so fractional quantities fit.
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

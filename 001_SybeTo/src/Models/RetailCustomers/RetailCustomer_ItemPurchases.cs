/*
 * Pairs a retail item with a purchased quantity and two separate decimal amounts.
 */
namespace SybeTo.Models.RetailCustomers
{
    public class RetailCustomer_ItemPurchases
    {
        public SybeTo.Models.Retail.Item item { get; set; }
        public decimal quantity { get; set; }
        public decimal amount { get; set; }
        public decimal amount2 { get; set; }
    }
}

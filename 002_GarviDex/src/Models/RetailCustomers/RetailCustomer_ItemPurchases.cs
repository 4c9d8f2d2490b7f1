/*
 * Pairs an untyped item with a decimal quantity and two separate decimal amounts.
 */
namespace GarviDex.Models.RetailCustomers
{
    public class RetailCustomer_ItemPurchases
    {
        public object item { get; set; }
        public decimal quantity { get; set; }
        public decimal amount { get; set; }
        public decimal amount2 { get; set; }
    }
}

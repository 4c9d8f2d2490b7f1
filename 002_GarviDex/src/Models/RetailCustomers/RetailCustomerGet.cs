/*
 * Filters a retail customer query by id, group, region and refer id arrays, a nullable gender, a
 * main phone and search text. Results are paged through limit and offset.
 */
namespace GarviDex.Models.RetailCustomers
{
    public class RetailCustomerGet
    {
        public long[] ids { get; set; }
        public long[] group_ids { get; set; }
        public long[] region_ids { get; set; }
        public long[] refer_ids { get; set; }
        public Sex? gender { get; set; }
        public object sort_orders { get; set; }
        public string search { get; set; }
        public string main_phone { get; set; }
        public int limit { get; set; }
        public int offset { get; set; }
    }
}

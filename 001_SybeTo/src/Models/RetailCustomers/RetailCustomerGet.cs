/*
 * Filter and paging parameters for listing retail customers. Array filters narrow by id, group,
 * region or referrer, and limit and offset select a page.
 */
namespace SybeTo.Models.RetailCustomers
{
    public class RetailCustomerGet
    {
        public long[] ids { get; set; }
        public long[] group_ids { get; set; }
        public long[] region_ids { get; set; }
        public long[] refer_ids { get; set; }
        /// <summary>
        /// Nullable, so a missing gender can be told apart from any Sex value.
        /// </summary>
        public Sex? gender { get; set; }
        public object sort_orders { get; set; }
        public string search { get; set; }

        public string main_phone { get; set; }

        public int limit { get; set; }
        public int offset { get; set; }

    }
}

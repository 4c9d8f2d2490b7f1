/*
 * Filters a retail card query by optional id, group and customer id arrays and by search text,
 * with paging set through limit and offset.
 */
#nullable enable

namespace GarviDex.Models.RetailCards
{
    public class RetailCardGet
    {
        public long[]? ids { get; set; }
        public long[]? group_ids { get; set; }
        public long[]? customer_ids { get; set; }
        public string? search { get; set; }
        public int limit { get; set; }
        public int offset { get; set; }
    }
}

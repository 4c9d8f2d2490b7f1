/*
 * Describes a query for delivery documents. It filters by a date range, a code and id arrays for
 * status, stock, customer, operating cash and source. It sorts by column entries and pages with
 * limit and offset.
 */
namespace GarviDex.Models.DocOrderDeliverys
{
    public class DocOrderDeliveryColumn
    {
        public DocOrderDeliveryColumns column { get; set; }
        public ColumnSortOrderDirection direction { get; set; }
    }

    public class DocOrderDeliveryGet
    {
        public long start_date { get; set; }
        public long end_date { get; set; }
        public string code { get; set; }
        public long[] ids { get; set; }
        public long[] status_ids { get; set; }
        public long[] stock_ids { get; set; }
        public long[] customer_ids { get; set; }
        public long[] operating_cash_ids { get; set; }
        public long[] from_ids { get; set; }
        /// <summary>
        /// Each entry pairs one sortable column with its sort direction.
        /// </summary>
        public DocOrderDeliveryColumn[] orders { get; set; }
        public int limit { get; set; }
        public int offset { get; set; }
    }
}

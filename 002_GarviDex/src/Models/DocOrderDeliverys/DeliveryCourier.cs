/*
 * Courier records and the query for them. A DeliveryCourierGet carries optional ids, search text,
 * an array of column and direction sort pairs, and limit and offset values.
 */
using System;

namespace GarviDex.Models.DocOrderDeliverys
{
    public class DeliveryCourier
    {
        public long id { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public Int64 last_update { get; set; }
    }

    /// <summary>
    /// One sort key; requests hold several in an array.
    /// </summary>
    public class DeliveryCourier_SortOrder
    {
        public DeliveryCourier_SortOrderColumn column { get; set; }
        public ColumnSortOrderDirection direction { get; set; }
    }

    public class DeliveryCourierGet
    {
        public long[] ids { get; set; }
        public DeliveryCourier_SortOrder[] sort_orders { get; set; }
        public string search { get; set; }
        public int limit { get; set; }
        public int offset { get; set; }
    }
}

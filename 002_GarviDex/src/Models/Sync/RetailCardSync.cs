/*
 * Property-only shapes for a retail card row and its companion, which holds ids, group_ids and
 * customer_ids arrays plus last_update.
 */
namespace GarviDex.Models.Sync
{
    public class RetailCardSync
    {
        public long id { get; set; }
        public long group_id { get; set; }
        public long customer_id { get; set; }
        public string barcode_value { get; set; }
        public long promo_id { get; set; }
        /// <summary>
        /// date is a long, but expiry_date is a string, and nothing in this type converts between
        /// the two forms or checks either of them.
        /// </summary>
        public long date { get; set; }
        public bool unlimited { get; set; }
        public string expiry_date { get; set; }
        public bool enabled { get; set; }
        public bool deleted { get; set; }
        public long last_update { get; set; }
    }

    public class RetailCardSyncGet
    { 
        public long[] ids { get; set; }
        public long[] group_ids { get; set; }
        public long[] customer_ids { get; set; }
        public long last_update { get; set; }
    }
}

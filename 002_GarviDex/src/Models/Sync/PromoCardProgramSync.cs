/*
 * Property-only shapes for a promo card program row and its companion, which carries ids and
 * type_ids arrays plus a last_update value. The row holds timing in three separate forms: days
 * with start_time and end_time as TimeSpan, start_date and end_date as DateTime, and date_from and
 * date_to as decimal. Nothing here relates these fields to one another or checks them.
 */
using System;

namespace GarviDex.Models.Sync
{ 
    public class PromoCardProgramSync
    {
        public long id { get; set; }
        public string name { get; set; }
        public long type_id { get; set; }
        public long subtype_id { get; set; }
        public bool active { get; set; }

        /// <summary>
        /// Nothing here sets a range for these day values; an empty or null array is allowed.
        /// </summary>
        public int[] days { get; set; }
        public TimeSpan start_time { get; set; }
        public TimeSpan end_time { get; set; }

        public DateTime start_date { get; set; }
        public DateTime end_date { get; set; }
        public string description { get; set; }
        public int priority { get; set; }
        public bool deleted { get; set; }
        public long last_update { get; set; }
        /// <summary>
        /// Fields the sync partials read and write for this row.
        /// </summary>
        public long department_id { get; set; }
        public decimal date_from { get; set; }
        public decimal date_to { get; set; }
        public long emmitent_id { get; set; }
        public long card_type_id { get; set; }
    }
    
    public class PromoCardProgramSyncGet
    {
        public long[] ids { get; set; }
        public long[] type_ids { get; set; }
        public long last_update { get; set; }
    }
}

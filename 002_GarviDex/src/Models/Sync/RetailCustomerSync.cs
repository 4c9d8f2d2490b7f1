
/*
 * Property-only shapes for a retail customer row and its companion, which holds ids and group_ids
 * arrays plus last_update.
 */
namespace GarviDex.Models.Sync
{
    public class RetailCustomerSync
    {
        public long id { get; set; }
        public Sex sex { get; set; }
        /// <summary>
        /// Both date_of_birth and phones are plain strings, so no format is enforced here.
        /// </summary>
        public string date_of_birth { get; set; }
        public string main_phone { get; set; }
        public string full_name { get; set; }
        public string phones { get; set; }

        public long group_id { get; set; }
        /// <summary>
        /// deleted_mark and deleted are two separate flags, and each is set independently.
        /// </summary>
        public bool deleted_mark { get; set; }
        public bool deleted { get; set; }
        public long last_update { get; set; }
    }

    public class RetailCustomerSyncGet
    {
        public long[] ids { get; set; }
        public long[] group_ids { get; set; }
        public long last_update { get; set; }
    }

}

/*
 * Property-only shapes for a return reason row with enabled and deleted flags, and a companion
 * holding an ids array and last_update.
 */
namespace GarviDex.Models.Sync
{
    public class RetailReturnReasonSync
    {
        public long id { get; set; }
        public string name { get; set; }
        public string description { get; set; }

        public bool enabled { get; set; }
        public bool deleted { get; set; }
        public long last_update { get; set; }
    }

    public class RetailReturnReasonSyncGet
    {
        public long[] ids { get; set; }
        public long last_update { get; set; }
    }
}

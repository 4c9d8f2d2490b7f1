/*
 * UnitSync holds one unit record, and UnitSyncGet holds an id array and last_update.
 */
namespace GarviDex.Models.Sync
{
    public class UnitSync
    {
        public long id { get; set; }
        public string name { get; set; }
        /// <summary>
        /// This enum is non-nullable, so a missing value reads as the enum's zero value.
        /// </summary>
        public UnitType type { get; set; }
        public long kkm_code { get; set; }
        public string description { get; set; }
        public bool deleted { get; set; }
        public long last_update { get; set; }
    }

    public class UnitSyncGet
    {
        public long[] ids { get; set; }
        public long last_update { get; set; }
    }
}

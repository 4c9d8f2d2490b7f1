/*
 * Holds cash server records and small request shapes for sync calls: an array of ids, a single id,
 * and a start_date alone or paired with an end_date.
 */
namespace GarviDex.Models.Sync
{
    public class CashServer
    {
        public long id { get; set; }
        public string name { get; set; }
        public long last_sync { get; set; }
        public CashSersers_SyncStatus sync_status { get; set; }
        public long last_update { get; set; }
    }

    public class CashServerGet
    {
        public long[] ids { get; set; }
    }
    public class CashServerOnlyId
    {
        public long id { get; set; }
    }
    

    public class StartSyncDatetime
    {
        public long start_date { get; set; }
    }

    /// <summary>
    /// Inherits start_date, so an instance carries both start_date and end_date.
    /// </summary>
    public class EndSyncDatetime : StartSyncDatetime
    {
        public long end_date { get; set; }
    }
}

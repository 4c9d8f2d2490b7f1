/*
 * A request shape that holds an ids array, a cash_server_id and a last_update value.
 */
namespace GarviDex.Models.Sync
{
    public class OperatingCashSyncGet
    {
        public long[] ids { get; set; }
        public long cash_server_id { get; set; }
        public long last_update { get; set; }
    }
}

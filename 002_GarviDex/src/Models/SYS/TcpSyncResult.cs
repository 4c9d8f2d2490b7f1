/*
 * Reports a sync outcome as a state value plus the last sync time, which is kept as a string and
 * never parsed here.
 */
namespace GarviDex.Models.SYS
{
    public class TcpSyncResult
    {
        TcpSyncState __state;
        string __last_sync_timestamp_str;
        public TcpSyncState state { get { return __state; } set { __state = value; } }
        public string last_sync_timestamp_str { get { return __last_sync_timestamp_str; } set { __last_sync_timestamp_str = value; } }
    }
}

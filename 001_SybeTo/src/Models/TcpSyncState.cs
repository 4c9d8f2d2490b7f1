/*
 * Sync states 0–3; NotInit is 0, so an unset state reads as NotInit.
 */
namespace SybeTo.Models
{
    public enum TcpSyncState
    {
        NotInit = 0

        , Syncing = 1

        , HasError = 2

        , Synced = 3
    }
}

/*
 * States of TCP sync progress; a zero value reads as NotInit, followed by Syncing, HasError and
 * Synced.
 */
namespace GarviDex.Models.SYS
{
    public enum TcpSyncState
    {
        NotInit,
        Syncing,
        HasError,
        Synced
    }
}

/*
 * Sync status for cash servers: Default 0, then Waiting, Started, Finished and Error at 1 to 4.
 */
namespace GarviDex.Models.Sync
{
    public enum CashSersers_SyncStatus
    {
        Default,
        Waiting,
        Started,
        Finished,
        Error
    }
}

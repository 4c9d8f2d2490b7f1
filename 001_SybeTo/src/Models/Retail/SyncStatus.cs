/*
 * New is 0, so an unset status reads as New; Error is 4.
 */
namespace SybeTo.Models.Retail
{
    public enum SyncStatus
    {
        New = 0
        , ForUpdate = 1
        , InProgress = 2
        , Ok = 3
        , Error = 4
    }
}

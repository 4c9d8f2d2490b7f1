/*
 * Client states IsWaiting through IsUpdating as 1–4; zero is Default.
 */
namespace SybeTo.Models.WelvobexHubClient
{
    public enum ClientStatus
    {
        Default = 0
        , IsWaiting = 1
        , IsWorking = 2
        , IsBlocking = 3
        , IsUpdating = 4
    }
}

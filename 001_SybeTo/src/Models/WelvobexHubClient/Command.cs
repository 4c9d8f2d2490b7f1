/*
 * Commands numbered 1–4; zero has no name, so an unset value matches none.
 */
namespace SybeTo.Models.WelvobexHubClient
{
    public enum Command
    {
        LockGUI = 1
        , UnLockGUI = 2
        , BeginUpdate = 3
        , ServerSyncinfo = 4
    }

}

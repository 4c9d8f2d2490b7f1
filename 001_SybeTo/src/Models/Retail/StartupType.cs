/*
 * Disable aliases No (0); Startup is 1 and Shell 2.
 */
namespace SybeTo.Models.Retail
{
    public enum StartupType
    {
        No = 0
        , Disable = No
        , Startup = 1
        , Shell = 2
    }
}

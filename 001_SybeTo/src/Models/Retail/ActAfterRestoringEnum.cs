/*
 * Delay is 0, so an unset value reads as Delay; Cancel is 1.
 */
namespace SybeTo.Models.Retail
{
    public enum ActAfterRestoringEnum
    {
        Delay = 0
        , Cancel = 1
    }
}

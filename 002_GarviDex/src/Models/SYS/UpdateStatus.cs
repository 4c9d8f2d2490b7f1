/*
 * Update outcome states: Default 0, then Wait, Ok and Failed at 1 to 3.
 */
namespace GarviDex.Models.SYS
{
    public enum UpdateStatus
    {
        Default,
        Wait,
        Ok,
        Failed
    }
}

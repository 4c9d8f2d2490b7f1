/*
 * Sort direction for scale data with no default entry; ASC is 0, so an unset value means
 * ascending.
 */
namespace GarviDex.Models.ScaleSync
{
    public enum ScaleOrderDirect
    {
        ASC,
        DESC
    }
}

/*
 * Sort key for scale data; ID is 0 and so is the default, followed by Code and Name.
 */
namespace GarviDex.Models.ScaleSync
{
    public enum ScaleOrderType
    {
        ID,
        Code,
        Name
    }
}

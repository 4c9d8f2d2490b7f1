/*
 * Uses the same names and numbers as the Sex enum in RetailCustomers, but is int-backed and not
 * serializable.
 */
namespace GarviDex.Models.Sync
{
    public enum Sex
    {
        none = 1,
        male,
        female
    }
}

/*
 * Action selector for retail customer requests: Default 0, GetFavoritePurchases 1, and Get 2.
 */
namespace GarviDex.Models.RetailCustomers
{
    public enum RetailCustomerMethod
    {
        Default,
        GetFavoritePurchases,
        Get
    }
}

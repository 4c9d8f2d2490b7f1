/*
 * Customer requests GetFavoritePurchases (1) and Get (2); zero is Default.
 */
namespace SybeTo.Models.RetailCustomers
{
    public enum RetailCustomerMethod
    {
        Default = 0
        , GetFavoritePurchases = 1
        , Get = 2
    }
}

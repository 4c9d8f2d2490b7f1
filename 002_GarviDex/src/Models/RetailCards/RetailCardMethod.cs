/*
 * Action selector for retail card requests: Default 0, Get 1, AddWithCustomer 2.
 */
namespace GarviDex.Models.RetailCards
{
    public enum RetailCardMethod
    {
        Default,
        Get,
        AddWithCustomer
    }
}

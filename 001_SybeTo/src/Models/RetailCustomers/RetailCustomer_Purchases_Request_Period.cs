/*
 * Period filter as long; All is 0 and so the default value.
 */
namespace SybeTo.Models.RetailCustomers
{
    public enum RetailCustomer_Purchases_Request_Period : long
    {
        All = 0
        , CurrentMonth = 1
        , CurrentQuarter = 2
        , CurrentYear = 3
    }
}

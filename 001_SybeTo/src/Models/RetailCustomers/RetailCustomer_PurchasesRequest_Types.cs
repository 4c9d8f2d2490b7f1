/*
 * Purchase list kinds as long; All is 0, so it is the default.
 */
namespace SybeTo.Models.RetailCustomers
{
    public enum RetailCustomer_PurchasesRequest_Types : long
    {
        All = 0
        , TopQuantity = 1
        , TopPrice = 2
    }
}

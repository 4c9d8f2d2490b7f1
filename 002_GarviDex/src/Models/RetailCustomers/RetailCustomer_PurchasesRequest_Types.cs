/*
 * Serializable long-backed purchase filter kinds; All is 0, so an unset value reads as All.
 */
using System;

namespace GarviDex.Models.RetailCustomers
{
    [Serializable]
    public enum RetailCustomer_PurchasesRequest_Types : long
    {
        All,
        TopQuantity,
        TopPrice
    }
}

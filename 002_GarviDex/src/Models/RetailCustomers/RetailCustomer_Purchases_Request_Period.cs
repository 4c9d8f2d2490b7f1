/*
 * Serializable long-backed purchase periods from All (0) through CurrentYear (3); an unset value
 * reads as All.
 */
using System;

namespace GarviDex.Models.RetailCustomers
{
    [Serializable]
    public enum RetailCustomer_Purchases_Request_Period : long
    {
        All,
        CurrentMonth,
        CurrentQuarter,
        CurrentYear
    }
}

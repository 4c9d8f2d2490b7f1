/*
 * Serializable retail sale states: Default 0, then Opened through Canceled numbered 1 to 6.
 */
using System;

namespace GarviDex.Models.Sync
{
    [Serializable]
    public enum RetailSaleStatus
    {
        Default,
        Opened,
        Paying,
        Closed,
        Delayed,
        DelayedPayment,
        Canceled
    }
}

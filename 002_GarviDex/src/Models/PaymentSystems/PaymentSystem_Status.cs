/*
 * Serializable long-backed payment states: Error is -1, Default is 0, and Created through Canceled
 * run 1 to 5.
 */
using System;

namespace GarviDex.Models.PaymentSystems
{
    [Serializable]
    public enum PaymentSystem_Status : long
    {
        Error = -1L,
        Default = 0L,
        Created = 1L,
        Processing = 2L,
        Paid = 3L,
        CancelProcessing = 4L,
        Canceled = 5L
    }
}

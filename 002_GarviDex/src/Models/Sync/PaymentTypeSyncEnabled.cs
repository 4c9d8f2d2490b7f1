/*
 * Serializable sync setting for payment types: True 1, Frontoffice 2, Backoffice 3, False 4; zero
 * is unnamed.
 */
using System;

namespace GarviDex.Models.Sync
{
    [Serializable]
    public enum PaymentTypeSyncEnabled
    {
        True = 1,
        Frontoffice,
        Backoffice,
        False
    }
}

/*
 * Serializable long-backed sex values that start at 1, so a zero value matches no member.
 */
using System;

namespace GarviDex.Models.RetailCustomers
{
    [Serializable]
    public enum Sex : long
    {
        none = 1,
        male,
        female
    }
}

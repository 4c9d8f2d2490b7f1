/*
 * Serializable long-backed scale models: Default 0, ShtrixM 1, then Digi, Rongta and PriceChecker
 * at 2 to 4.
 */
using System;

namespace GarviDex.Models.ScaleSync
{
    [Serializable]
    public enum ScaleType : long
    {
        Default,
        ShtrixM = 1L,
        Digi,
        Rongta,
        PriceChecker
    }
}

/*
 * Serializable unit filter where all is 0, while non_pcs 1 and pcs 2 match the numbers in
 * UnitType.
 */
using System;

namespace GarviDex.Models.ScaleSync
{
    [Serializable]
    public enum ScaleUnitType
    {
        all,
        non_pcs,
        pcs
    }
}

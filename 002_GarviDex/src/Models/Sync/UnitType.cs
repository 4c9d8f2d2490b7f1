using System;

namespace GarviDex.Models.Sync
{
    /// <summary>
    /// Serializable unit kinds numbered from 1, with non_pcs 1 and pcs 2, so zero has no name.
    /// </summary>
    [Serializable]
    public enum UnitType
    {
        non_pcs = 1,
        pcs
    }
}

namespace GarviDex.Models.ScaleSync
{
    /// <summary>
    /// ScaleUnitType under the name ScaleSyncPersistent uses.
    /// </summary>
    public static class ItemScaleUnitType
    {
        public const ScaleUnitType All = ScaleUnitType.all;
    }
}

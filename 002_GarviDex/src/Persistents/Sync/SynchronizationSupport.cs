using System;

namespace GarviDex.Persistents.Sync
{
    /// <summary>
    /// Parameters of one download step (SynchronizationPersistent.PricesAndLanguage); the steps read none of them yet.
    /// </summary>
    internal class SynchronizationParams
    {
    }

    /// <summary>
    /// Base of the persistents that work one functional area of the sync (SynchronizationPersistent.FirmSettings).
    /// </summary>
    internal abstract class FuncAreaPersistent
    {
    }

    /// <summary>
    /// A persistent that keeps its last error in ErrorNo/ErrorDescription (SynchronizationPersistent.FirmSettings).
    /// </summary>
    internal interface IPersistentError
    {
    }
}

using System;

namespace GarviDex.Persistents.Sync
{
    /// <summary>
    /// Parameters of one download step (SynchronizationPersistent.10); the steps read none of them yet.
    /// </summary>
    internal class SynchronizationParams
    {
    }

    /// <summary>
    /// Base of the persistents that work one functional area of the sync (SynchronizationPersistent.7).
    /// </summary>
    internal abstract class FuncAreaPersistent
    {
    }

    /// <summary>
    /// A persistent that keeps its last error in ErrorNo/ErrorDescription (SynchronizationPersistent.7).
    /// </summary>
    internal interface IPersistentError
    {
    }

    internal partial class SynchronizationPersistent
    {
        // The same three observers under the other names that SynchronizationPersistent.2 calls.
        private OnErrorContainer gw => OnError;
        private OnMessageContainer gx => ShowMessage;
        private OnFinishContainer gy => OnFinish;
    }
}

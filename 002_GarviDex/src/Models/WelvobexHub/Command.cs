/*
 * Serializable commands numbered 1 to 4, with LockGUI first, so zero has no name.
 */
using System;

namespace GarviDex.Models.WelvobexHub
{
    [Serializable]
    public enum Command
    {
        LockGUI = 1,
        UnLockGUI,
        BeginUpdate,
        ServerSyncinfo
    }
}

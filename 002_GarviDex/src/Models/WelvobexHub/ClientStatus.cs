/*
 * Serializable client states: Default 0, then IsWaiting through IsUpdating at 1 to 4.
 */
using System;

namespace GarviDex.Models.WelvobexHub
{
    [Serializable]
    public enum ClientStatus
    {
        Default,
        IsWaiting,
        IsWorking,
        IsBlocking,
        IsUpdating
    }
}

/*
 * Serializable client app kind: POS is 0 and therefore the default, and SelfPOS is 1.
 */
using System;

namespace GarviDex.Models.WelvobexHub
{
    [Serializable]
    public enum App
    {
        POS,
        SelfPOS
    }
}

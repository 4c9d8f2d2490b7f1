/*
 * Shares one static concurrent dictionary of connected cash objects keyed by long; it stays null
 * until some code assigns it.
 */
using System.Collections.Concurrent;
using GarviDex.Models.WelvobexHub;

namespace GarviDex.Global.Settings
{
    internal static class Server
    {
        public static ConcurrentDictionary<long, TCPOperatingCashConnected> ConnectedCashes;
    }
}

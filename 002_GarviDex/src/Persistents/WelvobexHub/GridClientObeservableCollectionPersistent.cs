using GarviDex.Models.WelvobexHub;
using System.Collections.ObjectModel;

namespace GarviDex.Persistents.WelvobexHub
{
    /// <summary>
    /// The connected tills as a list the grid can bind to.
    /// </summary>
    internal static class GridClientObeservableCollectionPersistent
    {
        public static ObservableCollection<TCPOperatingCashConnected> Current()
        {
            return new ObservableCollection<TCPOperatingCashConnected>(Global.Settings.Server.ConnectedCashes.Values);
        }
    }
}

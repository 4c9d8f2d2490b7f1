using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using SybeTo.Models.SYS;
using SybeTo.Models.WelvobexHubClient;
using SybeTo.Persistents.SignalRServer;
using SybeTo.Updater;
using SybeTo.TcpSynchronization;

namespace SybeTo.TcpSynchronization
{
    /// <summary>
    /// The bridge's TcpCashServer methods the sync client asks for: the sync state of the till
    /// (/info) and a sync of its sales (/sync_only_sale).
    /// </summary>
    static class ApiAction
    {
        public const string TakeSyncedOffline = "/info";
        public const string ClearSync = "/sync_only_sale";
    }
}

namespace SybeTo.Persistents
{
    /// <summary>
    /// The updater (PosUpdater) under the name and member names the main window uses.
    /// </summary>
    internal class AppUpdater : PosUpdater
    {
        public void StartUpdate(bool checkVersion) => RunUpdate(checkVersion);
        public new int ErrorNo() => base.ErrorNo;
        public new string ErrorDescription() => base.ErrorDescription;
        public void OnUpdateChecked(UpdateCheckedHandler handler) => UpdateChecked += handler;
    }

    /// <summary>
    /// The hub sync client (TcpSyncClient) under the name and member names the main window uses.
    /// </summary>
    internal class TcpSyncPersistent : TcpSyncClient
    {
        public TcpSyncPersistent(ref SignalRClient client) : base(ref client) { }
        public Task<Models.TcpSyncResult> GetSyncInfo() => TakeSyncedOffline();
        public void StartSync() => ClearSync();
        public string ErrorMessage() => ErrorDescription;
    }

    /// <summary>
    /// Relays the till's licence (desk) check to the bridge through the hub (controller
    /// CheckDesk); the bridge answers with the desk status.
    /// </summary>
    internal class DeskPersistent
    {
        private readonly SignalRClient signalRClient;

        public int ErrorNo { get; private set; }
        public string ErrorDescription { get; private set; } = "";

        public DeskPersistent(ref SignalRClient client)
        {
            signalRClient = client;
        }

        public async Task<DeskCheck_ResponseModel> CheckAppDesk(DeskCheck_RequestModel request)
        {
            ErrorNo = 0;
            ErrorDescription = "";

            TCPResult response = await signalRClient.ApiRequest(new TcpApiRequest()
            {
                controller = ApiController.CheckDesk,
                model = request
            });

            if (response == null || !response.ok || response.result == null)
            {
                ErrorNo = 5000;
                ErrorDescription = response?.result?.ToString() ?? "";
                return null;
            }

            try
            {
                return JsonConvert.DeserializeObject<DeskCheck_ResponseModel>(response.result.ToString());
            }
            catch (Exception e)
            {
                ErrorNo = 3008;
                ErrorDescription = e.Message;
                return null;
            }
        }
    }
}

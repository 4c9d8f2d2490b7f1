/*
 * Wraps a SignalR hub connection to one host and hub, and forwards requests to the hub method
 * "ApiRequest". Failures come back as TCPResult values with ok false and error 5000 instead of
 * exceptions. Connect builds a new HubConnection and proxy on every call. ApiRequest uses the
 * proxy only while the state is Connected; when Disconnected it tries to connect but still fails
 * that request. Disconnect stops the connection and clears it, so ConnectionState then reports
 * Disconnected.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR.Client;
using Newtonsoft.Json;
using SybeTo.Models;
using SybeTo.Models.WelvobexHubClient;

namespace SybeTo.Persistents.SignalRServer {
    public class SignalRClient {
        private string host_name;
        private string hub_name;

#pragma warning disable CS0108
        private HubConnection hubConnection;
#pragma warning restore CS0108

        public ConnectionState ConnectionState {
            get {
                // Before the first Connect, or after Disconnect, there is no connection, and that
                // is reported as Disconnected rather than throwing.
                return Connection == null ? ConnectionState.Disconnected : Connection.State;
            }

        }

        private string HostName {
            get => host_name;

            set => host_name = value;
        }

        private string HubName {
            get => hub_name;

            set => hub_name = value;
        }

        private HubConnection Connection {
            get => hubConnection;

            set => hubConnection = value;
        }

        public IHubProxy Proxy { get; private set; }

        public SignalRClient(string _host, string _hub_name) {
            HostName = _host;
            HubName = _hub_name;
        }

        public async Task<bool> Connect() {
            Connection = new HubConnection(HostName);
            // A three-second transport connect timeout makes an unreachable host fail Connect
            // quickly.
            Connection.TransportConnectTimeout = new TimeSpan(0, 0, 3);
            Connection.Error += Connection_Error;
            Proxy = Connection.CreateHubProxy(HubName);

            try {
                await Connection.Start();

                return true;
            } catch (Exception) {
                // Any start failure gives false, but the connection stays assigned, so its State
                // chooses the branch in the next ApiRequest.
                return false;
            }
        }

        private void Connection_Error(Exception obj) {
        }

        public Task<bool> Disconnect() {
            try {
                // If Connect was never called, Connection is null and this throws; the catch still
                // clears the connection and returns false.
                Connection.Stop();
                Connection = null;

                return Task.FromResult(true);
            } catch (Exception) {
                Connection = null;

                return Task.FromResult(false);
            }
        }

        public async Task<TCPResult> ApiRequest(TcpApiRequest request) {
            if (ConnectionState == ConnectionState.Connected) {
                try {
                    var result = await Proxy.Invoke<TCPResult>("ApiRequest", request);
                    return result;
                } catch (Exception ex) {
                    return new TCPResult() {
                        ok = false,
                        result = new ErrorResult() {
                            error = 5000,
                            description = ex.Message
                        }
                    };
                }
            } else {
                // In the Connecting or Reconnecting states no new connection is made; only
                // Disconnected triggers Connect.
                if (ConnectionState == ConnectionState.Disconnected) {
                    await Connect();
                }
                // The current request is not retried. The description is the state read after the
                // Connect attempt, so a successful reconnect still fails this call with
                // "Connected".
                return new TCPResult() {
                    ok = false,
                    result = new ErrorResult() {
                        error = 5000,
                        description = ConnectionState.ToString()
                    }
                };
            }
        }

    }
}

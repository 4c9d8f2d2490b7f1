/*
 * Checks a remote JSON manifest for a newer release of the running assembly. When one exists, it
 * makes sure a restarter executable is in the working directory and launches it with the assembly
 * name. Alongside it, a sync client sends two cash-server requests through a shared SignalRClient
 * and parses the reply. A socket client connects to a host and port, sends UTF-16 text and reads
 * incoming text on a background thread, raising events for each message and each closed
 * connection. The updater clears its ErrorNo and ErrorDescription before each network step and
 * fills them on failure.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using SybeTo.Models;
using SybeTo.Persistents.SignalRServer;
using System.Reflection;
using System.Diagnostics;
using SybeTo.Models.WelvobexHubClient;
using SybeTo.Models.WelvobexUpdates;
using SybeTo.Global.Settings;

namespace SybeTo.Updater
{
    internal class PosUpdater
    {
        public delegate void UpdateCheckedHandler(bool result);
        public delegate void ErrorOccurredHandler(int ErrorNo, string ErrorDescription);


        private int errorNo;
        private string errorDescription;

        public event UpdateCheckedHandler UpdateChecked;

        /// <summary>
        /// After a successful updater step ErrorNo is 0 and ErrorDescription is empty; each updater
        /// failure sets 3023 and the exception message.
        /// </summary>
        public int ErrorNo { get { return this.errorNo; } private set { this.errorNo = value; } }
        public string ErrorDescription { get { return this.errorDescription; } private set { this.errorDescription = value; } }


        private void ResetError()
        {
            this.ErrorNo = 0;
            this.ErrorDescription = "";
        }

        /// <summary>
        /// With checkVersion false the manifest is skipped and the restarter runs as soon as it is
        /// present. The process is started and not waited on, so RunUpdate returns while the
        /// restarter is still running.
        /// </summary>
        public void RunUpdate(bool checkVersion = true)
        {
            this.ResetError();

            if (!checkVersion || this.HasNewVersion())
            {
                if (this.EnsureRestarterDownloaded())
                {
                    try
                    {
                        string updaterExecutableName = Assembly.GetExecutingAssembly().GetName().Name;
                        Process process = new Process();

                        // This path must match the one EnsureRestarterDownloaded writes to, or the
                        // download and the launch would use different files.
                        string path = Environment.CurrentDirectory + System.String.Empty + "\\restartTortenixPOS.exe";
                        // The arguments are "3" followed by the assembly's simple name; an
                        // assembly named SybeTo gives "3 SybeTo".
                        string arguments = System.String.Empty + "3 " + updaterExecutableName + "";
                        process.StartInfo.FileName = path;
                        process.StartInfo.Arguments = arguments;
                        process.StartInfo.CreateNoWindow = true;
                        process.StartInfo.UseShellExecute = false;
                        process.Start();
                    }
                    catch (System.Exception e) {
                        this.ErrorNo = 3023;
                        this.ErrorDescription = e.Message;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true at once when the restarter file exists, so an existing copy is never
        /// downloaded again. Otherwise the file is downloaded synchronously into the working
        /// directory; any failure returns false with the error fields set.
        /// </summary>
        private bool EnsureRestarterDownloaded() {

            this.ResetError();

            string filePath = Environment.CurrentDirectory + System.String.Empty + "\\restartTortenixPOS.exe";
            if (System.IO.File.Exists(filePath))
            {
                return true;
            }


            try
            {
                WebClient client = new WebClient();
                string downloadFilePath = System.String.Empty + "https://updates.example/public/restart-revospos.exe";
                string filePathToDownload1 = Environment.CurrentDirectory + System.String.Empty + "\\restartTortenixPOS.exe";
                // The source URL is passed through Setting.UpdateServerUrl before the download.
                client.DownloadFile(Setting.UpdateServerUrl(downloadFilePath), filePathToDownload1);
                return true;
            }
            catch (System.Exception e)
            {
                this.ErrorNo = 3023;
                this.ErrorDescription = e.Message;
                return false;
            }
        }


        /// <summary>
        /// Compares the manifest version with the running one: server 1.5.0 against local 1.4.2
        /// gives true. When GetServerVersion returns null, the comparison gives false, so a failed
        /// or empty manifest counts as no update.
        /// </summary>
        private bool HasNewVersion()
        {
            //find the newest version on server
            Version newestVersion = this.GetServerVersion();

            string currentVersionStr = System.String.Empty + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
            Version currentVersion = new Version(currentVersionStr);

            bool has_new_version = (newestVersion > currentVersion);
            return has_new_version;
        }

        /// <summary>
        /// UpdateChecked is raised synchronously on the caller's thread. A handler receiving false
        /// can read ErrorNo to tell a failed check from an up-to-date install.
        /// </summary>
        public void CheckForUpdate()
        {
            this.UpdateChecked?.Invoke(this.HasNewVersion());
        }

        private Version GetServerVersion()
        {
            this.ResetError();
            try
            {
                WebClient client = new WebClient();
                string uri = System.String.Empty + "https://updates.example/public/welvobex-pos-update.json";
                string json = client.DownloadString(Setting.UpdateServerUrl(uri));

                // An empty or whitespace body yields null with the error fields still cleared.
                if (System.String.IsNullOrWhiteSpace(json))
                    return null;

                WelvobexUpdate update = Newtonsoft.Json.JsonConvert.DeserializeObject<WelvobexUpdate>(json);
                // If the manifest lacks ver_, the resulting exception is caught below and reported
                // as 3023.
                return update.ver_.version;
            }
            catch (System.Exception e)
            {
                this.ErrorNo = 3023;
                this.ErrorDescription = e.Message;
                return null;
            }
        }
    }
}

namespace SybeTo.TcpSynchronization
{
    /// <summary>
    /// Each call builds a TcpApiRequest for the cash-server controller with an empty model and
    /// sends it through the SignalRClient passed in at construction.
    /// </summary>
    internal class TcpSyncClient
    {
        private int errorNo;
        private string errorDescription;
        private SignalRClient signalRClient;

        public int ErrorNo { get { return this.errorNo; } private set { this.errorNo = value; } }
        public string ErrorDescription { get { return this.errorDescription; } private set { this.errorDescription = value; } }

        private void ResetError()
        {
            this.ErrorNo = 0;
            this.ErrorDescription = "";
        }

        /// <summary>
        /// The SignalRClient is stored, so this object shares the caller's connection; ErrorNo
        /// starts at 0.
        /// </summary>
        public TcpSyncClient(ref SignalRClient client)
        {
            this.errorDescription = String.Empty;
            this.signalRClient = client;
        }

        /// <summary>
        /// Returns null in two cases. When the server reports failure, ErrorDescription gets the
        /// result text and ErrorNo keeps its previous value. When the reply cannot be parsed,
        /// ErrorNo becomes 3008. Callers should check for null before reading the error fields.
        /// </summary>
        public async Task<TcpSyncResult> TakeSyncedOffline()
        {
            TcpApiRequest request = new TcpApiRequest()
            {
                controller = ApiController.TcpCashServer,
                method = ApiAction.TakeSyncedOffline,
                model = new object()
            };

            TCPResult response = await this.signalRClient.ApiRequest(request);

            if (!response.ok)
            {
                this.ErrorDescription = response.result.ToString();
                return null;
            }

            try
            {
                // The result is turned back into text with ToString and then deserialized, so its
                // string form must be TcpSyncResult JSON.
                TcpSyncResult sync_result = JsonConvert.DeserializeObject<TcpSyncResult>(response.result.ToString());
                return sync_result;
            }
            catch (System.Exception e)
            {
                this.ErrorNo = 3008;
                this.ErrorDescription = e.Message;
                return null;
            }
        }

        /// <summary>
        /// Being async void, this cannot be awaited, and the response is not examined, so callers
        /// get no completion or outcome.
        /// </summary>
        public async void ClearSync()
        {
            TcpApiRequest request = new TcpApiRequest()
            {
                controller = ApiController.TcpCashServer,
                method = ApiAction.ClearSync,
                model = new object()
            };

            TCPResult response = await this.signalRClient.ApiRequest(request);
        }


    }
}
namespace SybeTo.TcpSockets
{
    internal class TcpSocketClient
    {
        public delegate void MessageReceivedHandler(object sender, string message);
        public delegate void ConnectionErrorHandler(object sender, Exception e);


        private string host;
        private int port;
        private System.Net.Sockets.TcpClient tcpClient;
        private System.Net.Sockets.NetworkStream networkStream;
        private System.Threading.Thread listenThread;
        private MessageReceivedHandler messageReceived;
        private ConnectionErrorHandler connectionError;

        //dedicated events for socket messages and/or errors
        public event MessageReceivedHandler MessageReceived { add { messageReceived += value; } remove { messageReceived -= value; } }
        /// <summary>
        /// The events use explicit accessors over the private delegate fields so the class can
        /// invoke those fields directly.
        /// </summary>
        public event ConnectionErrorHandler ConnectionError { add { connectionError += value; } remove { connectionError -= value; } }
        /// <summary>
        /// Both Connect and the listen loop rely on this check; it is false before the first
        /// Connect.
        /// </summary>
        public bool IsConnected { get { return (this.tcpClient != null) && (this.tcpClient.Connected); } }
        private string Host { get { return this.host; } set { this.host = value; } }
        private int Port { get { return this.port; } set { this.port = value; } }

        /// <summary>
        /// The field defaults are overwritten at once by the arguments.
        /// </summary>
        public TcpSocketClient(string host, int port)
        {
            this.host = "";
            this.port = 64000;
            this.Host = host;
            this.Port = port;
        }

        /// <summary>
        /// Does nothing when already connected. Connect opens the socket synchronously, then starts
        /// a background listen thread that does not keep the process alive. Any failure is rethrown
        /// as a plain Exception carrying only the original message.
        /// </summary>
        public void Connect()
        {
            if (this.IsConnected) { return; }

            try
            {
                this.tcpClient = new System.Net.Sockets.TcpClient();
                this.tcpClient.Connect(this.Host, this.Port);
                this.networkStream = this.tcpClient.GetStream();

                //continue listening in the background
                this.listenThread = new System.Threading.Thread(ListenLoop) { IsBackground = true };
                this.listenThread.Start();
            }
            catch (System.Exception e) { throw new System.Exception(e.Message); }
        }

        /// <summary>
        /// Text is sent as UTF-16 little-endian bytes, so "Hi" becomes 4 bytes. Any failure,
        /// including sending before Connect, closes the connection and raises ConnectionError
        /// instead of throwing.
        /// </summary>
        public void Send(string text)
        {
            try
            {
                //send a message back
                string message = text;
                byte[] messageBytes = Encoding.Unicode.GetBytes(message);

                //write our answer to socket stream
                this.networkStream.Write(messageBytes, 0, messageBytes.Length);
            }
            catch (System.Exception e)
            {
                //close connection port
                this.Disconnect();
            }
        }

        /// <summary>
        /// Runs on the listen thread, so MessageReceived and ConnectionError handlers are called on
        /// that thread, not the caller's.
        /// </summary>
        private void ListenLoop()
        {
            while (this.IsConnected)
            {
                try
                {
                    //read bytes in stream
                    byte[] inStream = new byte[64];

                    //continue reading until all message is read from stream
                    StringBuilder messageBuilder = new StringBuilder();
                    int length = 0;
                    // Reads 64-byte chunks until nothing more is buffered. A 100-byte burst gives
                    // 64 bytes, or 32 characters, then 36 bytes, or 18 characters, and one
                    // 50-character message. Bytes that arrive after a pause become a separate
                    // message.
                    do
                    {
                        //read all available bytes in stream
                        length = networkStream.Read(inStream, 0, inStream.Length);
                        // A read of zero bytes means the remote side closed the connection, so the
                        // thread disconnects and ends.
                        if (length == 0)
                        {
                            this.Disconnect();
                            return;
                        }
                        messageBuilder.Append(Encoding.Unicode.GetString(inStream, 0, length));
                    }
                    while (networkStream.DataAvailable);

                    //convert read message to string
                    string message = messageBuilder.ToString();

                    //for the event subscribers pass the message
                    this.messageReceived?.Invoke(this, message);
                }
                catch (System.Exception e)
                {
                    //close port connection
                    this.Disconnect();
                }
            }
        }

        /// <summary>
        /// Raises ConnectionError with "TCPSocketConnectionClosed" on every call, whether the close
        /// came from a send failure, a read failure or the remote end.
        /// </summary>
        private void Disconnect()
        {
            if (this.networkStream != null)
            {
                this.networkStream.Close();
            }
            if (this.tcpClient != null)
            {
                this.tcpClient.Close();
            }

            this.connectionError?.Invoke(this, new Exception("TCPSocketConnectionClosed"));
        }
    }
}

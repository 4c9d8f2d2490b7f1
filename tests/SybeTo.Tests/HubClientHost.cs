using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using GarviDex.Global;
using GarviDex.Models.SYS;
using GarviDex.Tests;
using SybeTo.Persistents.SignalRServer;
using Xunit;

namespace SybeTo.Tests
{
    /// <summary>
    /// 002 started in this test process as tests/GarviDex.Tests' Bridge starts it (a fresh store database from db/,
    /// the encrypted connection settings with the API on this fixture's HTTP listener, then 002's Program.Main on
    /// its own UI thread), on free ports of its own (GarviDex.Tests, which starts 002 too, may run at the
    /// same time), and 002's Program is internal to GarviDex.Tests only, so Bridge.cs can't be linked here and 002's
    /// Program is reached by reflection. 001's SignalRClient is then pointed at 002's hub address and the hub name
    /// 002 declares ([HubName("WelvobexHub")]): the till builds both from hidden strings.
    /// </summary>
    public sealed class HubHost : IDisposable
    {
        public const string Collection = "002's hub for 001's clients";
        // Ports the system gives free now: GarviDex.Tests (and another run of these tests) may run at the same time.
        static readonly int[] ports = FreePorts(2);
        public static readonly int HubPort = ports[0], ApiPort = ports[1];
        public const string HubName = "WelvobexHub";
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "sybeto-hub-tests-" + Guid.NewGuid().ToString("N"));
        public readonly string DbConnection;
        public readonly ApiListener Api = new ApiListener("http://127.0.0.1:" + ApiPort + "/");
        static readonly Type Program002 = typeof(GarviDex.frm_main).Assembly.GetType("GarviDex.Program");
        readonly Thread ui;
        readonly string workingFolder; // the process's, given back at the end: the folder is deleted then

        public HubHost()
        {
            Directory.CreateDirectory(Folder);
            Run("chmod", "777 \"" + Folder + "\"");
            string db = Path.Combine(Folder, "store.fdb");
            Run("bash", $"\"{Path.Combine(RepoRoot(), "db", "create.sh")}\" --with-store-data \"{db}\"");
            DbConnection = "DataSource=localhost;Port=3050;Database=" + db + ";User=SYSDBA;Password=" + Till.DbPassword + ";Charset=UTF8";
            using (var conn = new FbConnection(DbConnection))
            {
                conn.Open();
                using (var cmd = new FbCommand("UPDATE server_setting SET value_ = @v WHERE key_ = 'tcp_port'", conn))
                {
                    cmd.Parameters.AddWithValue("@v", HubPort.ToString());
                    cmd.ExecuteNonQuery();
                }
            }

            workingFolder = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Folder; // 002 keeps its settings file in its working folder
            IOwithEncrypt<ConnectionSettingModel>.Write(new ConnectionSettingModel
            {
                api = new ApiConnectionSettingModel { base_url = Api.Prefix, _login = "store1", token = "t1", user_name = "u1", password = "p1" },
                local_db = new LocalDbConnectionSettingModel { data_source = "localhost", port = 3050, database = db, user_id = "SYSDBA", password = Till.DbPassword },
                db_backup = new DbBackupSettingModel { auto_backup = false }
            }, (string)typeof(GarviDex.frm_main).Assembly.GetType("GarviDex.Global.Settings.Setting").GetField("path_connection").GetValue(null));

            var main = Program002.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            var initialized = new ManualResetEventSlim();
            ui = new Thread(() =>
            {
                // 002's single-instance mutex is made owned by the thread that initializes Program: that must be
                // the thread that runs Main, so nothing here reads Program before.
                RuntimeHelpers.RunClassConstructor(Program002.TypeHandle);
                initialized.Set();
                main.Invoke(null, null);
            }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(initialized.Wait(30000), "002's Program initialized");
            try
            {
                WaitFor(() => MainForm != null && MainForm.IsHandleCreated && MainForm.first_desk_checked
                              && Api.Requests.Any(r => r.Path == "/auth/login"), "002 started, desk checked, logged in", 90);
            }
            catch (TimeoutException e)
            {
                throw new TimeoutException(e.Message + " (window " + (MainForm?.IsHandleCreated == true) + ", desk checked " + (MainForm?.first_desk_checked == true)
                    + ", API got " + string.Join(",", Api.Requests.Select(r => r.Path)) + ", open windows " + string.Join(",", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " " + f.Text + " " + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)))) + ")");
            }
        }

        public static GarviDex.frm_main MainForm =>
            (GarviDex.frm_main)Program002.GetProperty("MainForm", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        /// <summary>001's hub client as the main window makes it, on 002's hub address and hub name, connected.</summary>
        public SignalRClient Connect()
        {
            var client = new SignalRClient("http://127.0.0.1:" + HubPort + "/", HubName);
            Assert.True(client.Connect().Wait(TimeSpan.FromSeconds(20)) && client.ConnectionState == Microsoft.AspNet.SignalR.Client.ConnectionState.Connected, "hub connection");
            return client;
        }

        /// <summary>The requests the API got on a path since the given count of requests.</summary>
        public ApiListener.Request[] Got(string path, int since) => Api.Requests.Skip(since).Where(r => r.Path == path).ToArray();

        static string RepoRoot()
        {
            var dir = Path.GetDirectoryName(typeof(HubHost).Assembly.Location);
            while (!File.Exists(Path.Combine(dir, "db", "create.sh")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        static void Run(string file, string args)
        {
            using (var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                p.StandardOutput.ReadToEnd();
                if (!p.WaitForExit(60000) || p.ExitCode != 0)
                    throw new InvalidOperationException(file + " " + args + " failed");
            }
        }

        static int[] FreePorts(int count)
        {
            var listeners = Enumerable.Range(0, count).Select(_ => new TcpListener(IPAddress.Loopback, 0)).ToArray();
            foreach (var l in listeners) l.Start();
            var found = listeners.Select(l => ((IPEndPoint)l.LocalEndpoint).Port).ToArray();
            foreach (var l in listeners) l.Stop();
            return found;
        }

        public static void WaitFor(Func<bool> done, string what, int seconds = 30)
        {
            var until = DateTime.UtcNow.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.UtcNow > until)
                    throw new TimeoutException("Timed out waiting for: " + what);
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            try { MainForm?.Invoke((Action)Application.ExitThread); } catch (Exception) { }
            ui.Join(10000);
            Api.Dispose();
            try
            {
                FbConnection.ClearAllPools();
                FbConnection.DropDatabase(DbConnection);
            }
            catch (Exception) { }
            Environment.CurrentDirectory = workingFolder;
            try { Directory.Delete(Folder, true); } catch (Exception) { }
        }
    }

    [CollectionDefinition(HubHost.Collection)]
    public class HubHostCollection : ICollectionFixture<HubHost> { }
}

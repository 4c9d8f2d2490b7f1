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
using GarviDex.Global.Settings;
using GarviDex.Models.SYS;
using GarviDex.Models.WelvobexHub;
using Microsoft.AspNet.SignalR.Client;
using Xunit;

namespace GarviDex.Tests
{
    /// <summary>
    /// 002 started in this process as its user starts it: a fresh store database from db/ in a temp folder
    /// (hub port set to this project's own), the encrypted connection settings written there through 002's
    /// settings class (API base_url on the test's HTTP listener), then Program.Main on its own UI thread.
    /// </summary>
    public sealed class Bridge : IDisposable
    {
        public const string Collection = "002 started once"; // Program.Main runs once per test process
        // Ports the system gives free now: another run of these tests (or of SybeTo.Tests, which starts 002 too) may
        // run at the same time.
        static readonly int[] ports = FreePorts(2);
        public static readonly int HubPort = ports[0], ApiPort = ports[1];
        public const string ApiLogin = "store1", ApiUser = "u1", ApiPassword = "p1";
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "garvidex-tests-" + Guid.NewGuid().ToString("N"));
        public readonly string DbConnection;
        static readonly string DbPassword = Environment.GetEnvironmentVariable("FB_PASSWORD") ?? "masterkey"; // as db/create.sh
        public readonly ApiListener Api = new ApiListener("http://127.0.0.1:" + ApiPort + "/");
        readonly Thread ui;
        readonly string workingFolder; // the process's, given back at the end: the folder is deleted then

        public Bridge()
        {
            Directory.CreateDirectory(Folder);
            Run("chmod", "777 \"" + Folder + "\""); // the Firebird server writes the database file here
            string db = Path.Combine(Folder, "store.fdb");
            Run("bash", $"\"{Path.Combine(RepoRoot(), "db", "create.sh")}\" --with-store-data \"{db}\"");
            DbConnection = "DataSource=localhost;Port=3050;Database=" + db + ";User=SYSDBA;Password=" + DbPassword + ";Charset=UTF8";
            Sql("UPDATE server_setting SET value_ = @v WHERE key_ = 'tcp_port'", HubPort.ToString());

            workingFolder = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Folder; // 002 keeps its settings files beside its working folder
            IOwithEncrypt<ConnectionSettingModel>.Write(new ConnectionSettingModel
            {
                api = new ApiConnectionSettingModel { base_url = Api.Prefix, _login = ApiLogin, token = "t1", user_name = ApiUser, password = ApiPassword },
                local_db = new LocalDbConnectionSettingModel { data_source = "localhost", port = 3050, database = db, user_id = "SYSDBA", password = DbPassword },
                db_backup = new DbBackupSettingModel { auto_backup = false }
            }, Setting.path_connection);

            var main = typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            var initialized = new ManualResetEventSlim();
            ui = new Thread(() =>
            {
                // 002's single-instance mutex is made owned by the thread that initializes Program: that must be
                // the thread that runs Main (as in 002's own process), so this thread reads Program only after.
                RuntimeHelpers.RunClassConstructor(typeof(Program).TypeHandle);
                initialized.Set();
                main.Invoke(null, null);
            }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(initialized.Wait(30000), "002's Program initialized");
            WaitFor(() => Program.MainForm != null && Program.MainForm.IsHandleCreated && Program.MainForm.first_desk_checked
                          && Api.Requests.Any(r => r.Path == "/auth/login"), "002 started, desk checked, logged in", 90);
        }

        static string RepoRoot()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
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

        public object Scalar(string sql)
        {
            using (var conn = new FbConnection(DbConnection))
            {
                conn.Open();
                using (var cmd = new FbCommand(sql, conn))
                    return cmd.ExecuteScalar();
            }
        }

        public void Sql(string sql, string value)
        {
            using (var conn = new FbConnection(DbConnection))
            {
                conn.Open();
                using (var cmd = new FbCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("@v", value);
                    cmd.ExecuteNonQuery();
                }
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

        /// <summary>Runs on 002's UI thread, as its window's handlers do.</summary>
        public void OnUi(string method, params object[] args)
        {
            var m = typeof(frm_main).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance);
            Program.MainForm.Invoke((Action)(() => m.Invoke(Program.MainForm, args)));
        }

        /// <summary>Starts a handler of 002's window without waiting for it: it may open a modal dialog.</summary>
        public void OnUiLater(string method, params object[] args)
        {
            var m = typeof(frm_main).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance);
            Program.MainForm.BeginInvoke((Action)(() => m.Invoke(Program.MainForm, args)));
        }

        public static T Ui<T>(Func<T> read) => (T)Program.MainForm.Invoke(read);

        /// <summary>The window of type T that a handler opened, once it shows.</summary>
        public static T Shown<T>() where T : Form
        {
            T form = null;
            WaitFor(() => (form = Ui(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible))) != null, typeof(T).Name + " shown");
            return form;
        }

        /// <summary>Calls a handler of an open window on its UI thread.</summary>
        public static object On(Form form, string method, params object[] args)
        {
            var m = form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            return form.Invoke((Func<object>)(() => m.Invoke(form, args)));
        }

        /// <summary>A field (mostly a control) of a window.</summary>
        public static T Field<T>(object owner, string name) where T : class
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner) as T;
        }

        /// <summary>Answers the message box 002 shows and gives its text.</summary>
        public static string Answer(DialogResult result)
        {
            Form box = null;
            WaitFor(() => (box = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible))) != null, "message box");
            return Ui(() => { var text = string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text)) + " " + box.Text; box.DialogResult = result; return text; });
        }

        /// <summary>002's message log.</summary>
        public string Log => Ui(() => Control<Control>("edit_memo_msg").Text);

        public T Control<T>(string field) where T : class
        {
            return typeof(frm_main).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Program.MainForm) as T;
        }

        /// <summary>A till's hub connection, as 001 opens it with the real SignalR client.</summary>
        public static (HubConnection, IHubProxy) Till()
        {
            var connection = new HubConnection("http://127.0.0.1:" + HubPort + "/");
            var hub = connection.CreateHubProxy("WelvobexHub");
            Assert.True(connection.Start().Wait(TimeSpan.FromSeconds(20)), "hub connection");
            return (connection, hub);
        }

        public static TCPResult Call(IHubProxy hub, TCPRequest request)
        {
            var call = hub.Invoke<TCPResult>("ApiRequest", request);
            Assert.True(call.Wait(TimeSpan.FromSeconds(30)), "ApiRequest answered");
            return call.Result;
        }

        public void Dispose()
        {
            try { Program.MainForm?.Invoke((Action)Application.ExitThread); } catch (Exception) { }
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

    [CollectionDefinition(Bridge.Collection)]
    public class BridgeCollection : ICollectionFixture<Bridge> { }
}

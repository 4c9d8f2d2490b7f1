using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using SybeTo.Forms;
using SybeTo.Global;
using SybeTo.Global.Settings;
using Xunit;

namespace SybeTo.Tests
{
    /// <summary>
    /// 001 started as its user starts it: SybeTo.exe run from an install folder of its own (a copy of this
    /// project's output in a temp folder) with a fresh store database from db/ registered for this machine.
    /// 001 keeps its settings files beside its entry assembly, so each start runs in a new AppDomain through
    /// ExecuteAssembly (which makes SybeTo.exe the entry assembly there); a scripted user (Agent) answers its
    /// windows from inside that domain and reports what it saw. Each start runs on a new STA thread, in turn: on
    /// a thread that had run earlier starts, a later start now and then failed in Mono's class loader ("Recursive
    /// type definition detected"); the domain's unload ends the program's single-instance mutex with it.
    /// </summary>
    public sealed class Till : IDisposable
    {
        public const string Collection = "001 started";
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "sybeto-tests-" + Guid.NewGuid().ToString("N"));
        public readonly string Database;
        public static readonly string DbPassword = Environment.GetEnvironmentVariable("FB_PASSWORD") ?? "masterkey"; // as db/create.sh
        public const string UpdateServer = "http://127.0.0.1:18733/"; // the install's update_server (SybeTo.exe.config)
        readonly string connection;

        public Till()
        {
            Directory.CreateDirectory(Folder);
            foreach (var file in Directory.GetFiles(TestFolder))
                File.Copy(file, Path.Combine(Folder, Path.GetFileName(file)));
            Run("chmod", "777 \"" + Folder + "\""); // the Firebird server writes the database file here
            string config = Path.Combine(Folder, "SybeTo.exe.config");
            File.WriteAllText(config, File.ReadAllText(config).Replace("key=\"update_server\" value=\"\"", "key=\"update_server\" value=\"" + UpdateServer + "\""));
            Database = Path.Combine(Folder, "store.fdb");
            Run("bash", $"\"{Path.Combine(RepoRoot(), "db", "create.sh")}\" --with-store-data \"{Database}\"",
                "MACHINE_ID", Branch.GetMachineUID());
            connection = "DataSource=localhost;Port=3050;Database=" + Database + ";User=SYSDBA;Password=" + DbPassword;
            // The start writes the delivery receipt template to the device settings' path: here, into the folder.
            IOwithEncrypt<Models.Retail.DeviceManagementModel>.Write(new Models.Retail.DeviceManagementModel
            {
                DocOrderDeliveryInfo_ChequePath = Path.Combine(Folder, "doc_order_delivery_cheque.txt")
            }, Path.Combine(Folder, "device_management.json"));
        }

        /// <summary>This project's output folder (the test host runs from its own folder, xunit.runner.json).</summary>
        static string TestFolder => Path.GetDirectoryName(typeof(Till).Assembly.Location);

        static string RepoRoot()
        {
            var dir = TestFolder;
            while (!File.Exists(Path.Combine(dir, "db", "create.sh")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        static void Run(string file, string args, string env = null, string value = null)
        {
            var info = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true };
            if (env != null) info.EnvironmentVariables[env] = value;
            using (var p = Process.Start(info))
            {
                p.StandardOutput.ReadToEnd();
                if (!p.WaitForExit(60000) || p.ExitCode != 0)
                    throw new InvalidOperationException(file + " " + args + " failed");
            }
        }

        /// <summary>Sets the database's version row, as an update of the database would.</summary>
        public void SetDbVersion(int version)
        {
            using (var conn = new FbConnection(connection))
            {
                conn.Open();
                using (var cmd = new FbCommand("UPDATE tecdoc_version SET version_no = @v", conn))
                {
                    cmd.Parameters.AddWithValue("@v", version);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void SetServerSetting(string key, string value)
        {
            using (var conn = new FbConnection(connection))
            {
                conn.Open();
                using (var cmd = new FbCommand("UPDATE server_setting SET value_ = @v WHERE key_ = @k", conn))
                {
                    cmd.Parameters.AddWithValue("@v", value);
                    cmd.Parameters.AddWithValue("@k", key);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        static readonly object starts = new object();

        /// <summary>
        /// Starts SybeTo.exe from the install folder with the scripted user's scenario; gives what the user
        /// saw, key by key, once the program has ended.
        /// </summary>
        public Dictionary<string, string> Start(string scenario)
        {
            lock (starts)
            {
                Dictionary<string, string> seen = null;
                Exception failure = null;
                string workingFolder = Environment.CurrentDirectory; // the start sets the process's working folder
                var thread = new Thread(() =>
                {
                    try
                    {
                        var domain = AppDomain.CreateDomain("SybeTo " + scenario, null, new AppDomainSetup { ApplicationBase = Folder, ConfigurationFile = Path.Combine(Folder, "SybeTo.exe.config") });
                        var agent = (Agent)domain.CreateInstanceAndUnwrap(typeof(Agent).Assembly.FullName, typeof(Agent).FullName);
                        seen = agent.Run(scenario, Folder, Database, DbPassword).Select(l => l.Split(new[] { '=' }, 2))
                            .GroupBy(p => p[0]).ToDictionary(g => g.Key, g => g.Last()[1]);
                        // Unloaded after each start: under Mono a later domain's ExecuteAssembly otherwise leaves it
                        // without an entry assembly.
                        try { AppDomain.Unload(domain); } catch (Exception) { }
                    }
                    catch (Exception e) { failure = e; }
                    finally { Environment.CurrentDirectory = workingFolder; }
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                if (!thread.Join(TimeSpan.FromMinutes(3))) throw new TimeoutException("the program did not end");
                if (failure != null) throw new InvalidOperationException("start failed: " + failure);
                return seen;
            }
        }

        public void Dispose()
        {
            try
            {
                FbConnection.ClearAllPools();
                FbConnection.DropDatabase(connection);
            }
            catch (Exception) { }
            try { Directory.Delete(Folder, true); } catch (Exception) { }
        }
    }

    [CollectionDefinition(Till.Collection)]
    public class TillCollection : ICollectionFixture<Till> { }

    /// <summary>The tests' one UI thread for the forms they show in their own domain.</summary>
    sealed class ProgramThread
    {
        public static readonly ProgramThread Instance = new ProgramThread();
        readonly System.Collections.Concurrent.BlockingCollection<Action> work = new System.Collections.Concurrent.BlockingCollection<Action>();

        ProgramThread()
        {
            var t = new Thread(() => { foreach (var a in work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        public void Do(Action action)
        {
            using (var done = new ManualResetEventSlim())
            {
                work.Add(() => { try { action(); } finally { done.Set(); } });
                if (!done.Wait(TimeSpan.FromMinutes(3))) throw new TimeoutException("the program did not end");
            }
        }
    }

    /// <summary>
    /// The scripted user, living in the program's AppDomain: starts SybeTo.exe there and, on a thread of its
    /// own, answers the windows the program shows, on the program's UI thread as a user's clicks would run.
    /// </summary>
    public sealed class Agent : MarshalByRefObject
    {
        readonly List<string> seen = new List<string>();
        volatile bool mainReturned;
        string folder, database, password;

        public string[] Run(string scenario, string folder, string database, string password)
        {
            this.folder = folder; this.database = database; this.password = password;
            Environment.CurrentDirectory = folder;
            var user = new Thread(() =>
            {
                // Under Mono the JIT runs a class's static initializer when it compiles a method that reads one
                // of its static fields: compiling Script would initialize 001's Setting here, and Setting takes
                // its folder from the entry assembly, which ExecuteAssembly sets only when SybeTo.exe's Main
                // starts. So the user starts once the program has (as a user's clicks come after the start).
                try { Wait(() => Assembly.GetEntryAssembly(), "SybeTo.exe's Main"); Script(scenario); }
                catch (Exception e) { Saw("script_error", e.GetType().Name + ": " + e.Message); }
                finally { ExitProgram(); }
            }) { IsBackground = true };
            user.Start();
            try { AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(folder, "SybeTo.exe")); }
            finally { mainReturned = true; }
            Saw("main_returned", "yes");
            user.Join(10000);
            lock (seen) return seen.ToArray();
        }

        void Saw(string key, object value) { lock (seen) seen.Add(key + "=" + value); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void Script(string scenario)
        {
            if (scenario == "first start")
            {
                // No settings file yet: a message, then the connection dialog.
                Saw("first_message", Answer(DialogResult.OK).Item1);
                var dialog = Shown<frm_connection_settings>();
                Saw("connection_dialog", "shown");
                On(dialog, () =>
                {
                    Field<Control>(dialog, "txt_local_db_data_source").Text = "localhost";
                    Field<Control>(dialog, "txt_local_db_port").Text = "3050";
                    Field<Control>(dialog, "txt_local_db_database").Text = database;
                    Field<Control>(dialog, "txt_local_db_user_id").Text = "SYSDBA";
                    Field<Control>(dialog, "txt_local_db_password").Text = password;
                    Call(dialog, "btnSave_Click", null, EventArgs.Empty);
                });
                string file = Setting.path_connection;
                Saw("settings_file", File.Exists(file) ? File.ReadAllText(file) : "(none)");
                On(dialog, () => dialog.Close());
                Login();
            }
            else if (scenario == "started")
            {
                Login();
            }
            else if (scenario == "update check")
            {
                // The main window's update timer checks 5 s after the login and shows the update icon.
                Login();
                var main = OpenForms().OfType<frm_main>().First();
                Wait(() => On(main, () => Field<Control>(main, "pb_Update").Visible) ? "" : null, "the update icon");
                Saw("update_icon", "shown");
            }
            else if (scenario.StartsWith("version "))
            {
                // The database version gate: the first window after the settings is a message or the login.
                var first = Wait(() => OpenForms().FirstOrDefault(f => f.Visible && (f.GetType().Name == "MessageBoxForm" || f is frm_auth)), "a message or the login");
                if (first is frm_auth)
                {
                    Saw("gate", "login");
                    return;
                }
                var answer = scenario.EndsWith("continue") ? DialogResult.OK : DialogResult.Cancel;
                var box = Answer(answer);
                Saw("gate", "message with " + box.Item2 + " button(s)");
                if (answer == DialogResult.OK && box.Item2 > 1)
                {
                    // Going on: the licence check's refusal is shown, then the login. A message already answered
                    // is still visible until its loop ends, so only unanswered ones are taken.
                    Form Next() => Wait(() => OpenForms().FirstOrDefault(f => f.Visible && (f is frm_auth || f.DialogResult == DialogResult.None && (f.GetType().Name == "MessageBoxForm" || f is frm_message))), "the login", 60);
                    var login = Next();
                    while (!(login is frm_auth))
                    {
                        Saw("after_continue", login.GetType().Name);
                        On(login, () => login.Close());
                        login = Next();
                    }
                    Saw("after_continue_login", "shown");
                }
            }
        }

        /// <summary>The login window: a wrong password first, then the seeded user's.</summary>
        void Login()
        {
            var auth = Shown<frm_auth>();
            Saw("connection_read", Setting.connection == null ? "(none)" :
                string.Join(";", Setting.connection.local_db.data_source, Setting.connection.local_db.port, Setting.connection.local_db.database, Setting.connection.local_db.user_id, Setting.connection.local_db.password));
            On(auth, () =>
            {
                Field<Control>(auth, "txt_login").Text = "admin";
                Field<Control>(auth, "txt_password").Text = "9999";
                Call(auth, "btn_login_Click", null, EventArgs.Empty);
            });
            Saw("wrong_password", On(auth, () => "error shown " + Field<Control>(auth, "lbl_error").Visible + ", login open " + (auth.Visible && !auth.IsDisposed) + ", user " + Branch.GetUserId()));
            On(auth, () =>
            {
                Field<Control>(auth, "txt_password").Text = "1234";
                Call(auth, "btn_login_Click", null, EventArgs.Empty);
            });
            var main = Wait(() => OpenForms().OfType<frm_main>().FirstOrDefault(f => f.Visible && !OpenForms().OfType<frm_auth>().Any(a => a.Visible)), "the main window");
            // The main window is up from before the login (the login is a dialog of its Load); after the login
            // its Load goes on to show the toolbox and the user's buttons, and ends by setting the subscription
            // timer. Hiding the login may pump messages, so a read sent now could run before that: wait for the end.
            var started = typeof(frm_main).GetProperty("thEvents", BindingFlags.NonPublic | BindingFlags.Instance);
            Wait(() => started.GetValue(main), "the main window's start to end");
            Saw("login", "user " + Branch.GetUserId() + " " + Branch.GetFullName());
            var buttons = On(main, () => string.Join(",", new[] { "btn_Sale", "btn_CashOpen", "btn_CashClose", "btn_XReport", "btn_Exit" }
                .Where(n => Field<Control>(main, n)?.Visible == true)));
            Saw("main_buttons", buttons);
            Saw("server_settings", On(main, () => string.Join(";", Setting.server_settings.OrderBy(p => p.Key).Select(p => p.Key + ":" + p.Value))));
        }

        /// <summary>
        /// Ends the program: its dialogs are cancelled, and once the main window's start is over (its Load, which
        /// holds the login as a dialog, then its Shown) the UI thread's loop is left. Ended sooner, the exit runs in
        /// a nested loop of that start and disposes the main window while it is being shown (under Mono an
        /// ObjectDisposedException out of Application.Run).
        /// </summary>
        void ExitProgram()
        {
            var until = DateTime.UtcNow.AddSeconds(60);
            while (!mainReturned && DateTime.UtcNow < until)
            {
                var forms = OpenForms();
                var dialogs = forms.Where(f => f.Modal && f.Visible).ToArray();
                foreach (var form in dialogs.AsEnumerable().Reverse())
                {
                    try { form.Invoke((Action)(() => { if (form.Modal) form.DialogResult = DialogResult.Cancel; })); } catch (Exception) { }
                }
                var main = forms.OfType<frm_main>().FirstOrDefault();
                if (dialogs.Length == 0 && main != null && HasBeenShown(main))
                {
                    try { main.Invoke((Action)Application.ExitThread); } catch (Exception) { }
                    return;
                }
                Thread.Sleep(100);
            }
            if (!mainReturned)
            {
                Saw("exit", "the main window's start did not end");
                try { OpenForms().FirstOrDefault()?.Invoke((Action)Application.ExitThread); } catch (Exception) { }
            }
        }

        /// <summary>Mono's Form sets shown_raised once its first show (Load, then Shown) is over.</summary>
        static readonly FieldInfo shownRaised = typeof(Form).GetField("shown_raised", BindingFlags.NonPublic | BindingFlags.Instance);

        static bool HasBeenShown(Form form) => shownRaised == null ? form.Visible && form.IsHandleCreated : (bool)shownRaised.GetValue(form);

        static Form[] OpenForms()
        {
            try { return Application.OpenForms.Cast<Form>().ToArray(); } catch (InvalidOperationException) { return new Form[0]; }
        }

        static T Wait<T>(Func<T> find, string what, int seconds = 60) where T : class
        {
            var until = DateTime.UtcNow.AddSeconds(seconds);
            T found;
            while ((found = find()) == null)
            {
                if (DateTime.UtcNow > until) throw new TimeoutException("no " + what);
                Thread.Sleep(100);
            }
            return found;
        }

        static T Shown<T>() where T : Form => Wait(() => OpenForms().OfType<T>().FirstOrDefault(f => f.Visible), typeof(T).Name);

        /// <summary>Answers the message box shown now; its text and its number of buttons.</summary>
        static Tuple<string, int> Answer(DialogResult result)
        {
            var box = Wait(() => OpenForms().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm"), "message box");
            return On(box, () =>
            {
                var text = string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text));
                var count = box.Controls.OfType<Button>().Count();
                box.DialogResult = result;
                return Tuple.Create(text, count);
            });
        }

        static void On(Form form, Action action) => form.Invoke(action);
        static T On<T>(Form form, Func<T> read) => (T)form.Invoke(read);

        static T Field<T>(object owner, string name) where T : class =>
            owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)?.GetValue(owner) as T;

        static void Call(object owner, string method, params object[] args) =>
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
    }
}

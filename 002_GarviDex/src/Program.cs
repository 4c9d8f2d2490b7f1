/*
 * Starts the desktop application. It waits on a named mutex, optionally launches an updater
 * executable and makes sure a connection settings file can be read, opening a dialog to create it
 * when needed. Every settings check must pass before Setting.SetConnection runs, the main form is
 * built, the shared connected-cash dictionary is created and the message loop starts. Any failure
 * returns from Main before the main form exists.
 */
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using GarviDex.Forms;
using GarviDex.Global;
using GarviDex.Global.Settings;
using GarviDex.Models.SYS;
using GarviDex.Persistents.DB;
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace GarviDex
{
    static class Program
    {
        /// <summary>
        /// Assembly name, read once when the type initializes.
        /// </summary>
        internal static readonly string name = Assembly.GetExecutingAssembly().GetName().Name;
        /// <summary>
        /// The mutex is created with initiallyOwned true when the type initializes, before Main
        /// runs. Its name is shared across processes, so a process that already holds it makes the
        /// wait in Main time out.
        /// </summary>
        static readonly System.Threading.Mutex mutex = new System.Threading.Mutex(true, Base64Self.base64Decode("dVRXZ1qZXRob20="));
        static frm_main mainForm;
        internal static frm_main MainForm
        {
            get { return mainForm; }
            set { mainForm = value; }
        }
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The owning thread can re-enter the mutex, so the process that created it passes at
            // once. A process that did not get ownership waits up to three seconds, then shows a
            // message and exits.
            if (!mutex.WaitOne(TimeSpan.FromSeconds(3), false))
            {
                MessageBox.Show(Base64Self.base64Decode("0JfQsNC/0YPRidC10L3QviDQutC+0L3RgdGZ0YDQstCw0YXRjiDRg9C20LUg0LLRgdGC0LDQvdC+0LLQu9C10L3Qvi4="));
                return;
            }
            // When this process created the mutex, this releases only the count added by WaitOne.
            // The ownership taken at construction remains for the process's lifetime, which is
            // what makes later instances time out.
            mutex.ReleaseMutex();
            // The updater is optional: it starts only when the file exists. Main neither waits for
            // it nor stops afterward.
            if (File.Exists(Environment.CurrentDirectory + Base64Self.base64Decode("L3VldHJhZGUudmVyc2lvbg==")))
            {
                try
                {
                    string procName = Assembly.GetExecutingAssembly().GetName().Name;
                    Process Updater = new Process();
                    Updater.StartInfo.FileName = Environment.CurrentDirectory + Base64Self.base64Decode("L3VldHJhZGUudmVyc2lvbg==");
                    // The arguments are an encoded prefix followed by this assembly's name, so the
                    // assembly name reaches the launched program.
                    Updater.StartInfo.Arguments = Base64Self.base64Decode("IFJlc3RhcnRjYXNod2F6cA==") + procName;

                    Updater.Start();
                }
                catch (Exception ex)
                {
                    // A launch failure is reported with the exception message, and startup carries
                    // on.
                    MessageBox.Show(Base64Self.base64Decode("0J/RgNC+0LPRgNCw0LzQsCDRgtC+0YEg0YLQtdCz0ZbQvNC6INGC0LAg0L/RgNC+0LPRgNCw0LzQsCDQv9GA0L7QstC10L/QtdC90L4uINCf0YDQvtCz0YDQsNC80LAg0LfQsNC60ZbQvdGH0LjQu9CwINGB0LLQvtGOINGA0L7Qt9C/0L7QstGW0LTRjCDQsiDRgdCw0L1kxKPQs9GW2LEuINCf0YDQuNGH0LjQvdCwOiA=") + ex.Message);
                }
            }

            // The folder of the settings file is created if missing. A creation failure is
            // swallowed, so startup continues to the read below regardless.
            var dir = Path.GetDirectoryName(Setting.path_connection);
            if (!Directory.Exists(dir))
            {
                try
                {
                    Directory.CreateDirectory(dir);
                }
                catch (Exception)
                {
                }
            }
            var ConnectionSetting = IOwithEncrypt<ConnectionSettingModel>.Read(Setting.path_connection, true);
            // A null result opens the settings dialog; cancelling it ends the program without a
            // message.
            if (ConnectionSetting == null)
            {
                frm_connection_settings frm = new frm_connection_settings();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The file is read again after the dialog closes with OK. A null model, or a
                    // null api, local_db or db_backup, shows the same message with the file path
                    // and exits.
                    ConnectionSetting = IOwithEncrypt<ConnectionSettingModel>.Read(Setting.path_connection, false);
                    if (ConnectionSetting == null)
                    {
                        MessageBox.Show(Base64Self.base64Decode("0J/QvtC80LjQu9C60LAg0YfQuNGC0LDQvdC90Y8g0LrQvtC90YTRltCz0YPRgNCw0YbRltGX0Zcg0L/RltC30L3RltGI0LUuINCf0LXRgNC10LLRltGA0YLQtSDRgdCy0L7RliDRgNC+0LfQv9C+0LLRltC00ZYg0YnQviDRhNCw0LnQuyDQutC+0L3RhNGW0LPRg9GA0LDRhtGW0Zcg0ZYg44CQ0L3QsNC30LLQsCDRhNCw0LnQu9CwINC30LHQtdGA0ZbQs9Cw0LLQsNC90L3Rj+KAnCDQntCi0JrQoNCY0JLQoNCd0NCY0K8g0JfQkNCS0JDQndCi0JDQltCV0J3QhSDQmtCe0J3QpNCY0JPQo9Cg0JDQptCY0J/QoNCe0JPQoNCQ0JzQmA==") + Setting.path_connection);
                        return;
                    }
                    if (ConnectionSetting.api == null)
                    {
                        MessageBox.Show(Base64Self.base64Decode("0J/QvtC80LjQu9C60LAg0YfQuNGC0LDQvdC90Y8g0LrQvtC90YTRltCz0YPRgNCw0YbRltGX0Zcg0L/RltC30L3RltGI0LUuINCf0LXRgNC10LLRltGA0YLQtSDRgdCy0L7RliDRgNC+0LfQv9C+0LLRltC00ZYg0YnQviDRhNCw0LnQuyDQutC+0L3RhNGW0LPRg9GA0LDRhtGW0Zcg0ZYg44CQ0L3QsNC30LLQsCDRhNCw0LnQu9CwINC30LHQtdGA0ZbQs9Cw0LLQsNC90L3Rj+KAnCDQntCi0JrQoNCY0JLQoNCd0NCY0K8g0JfQkNCS0JDQndCi0JDQltCV0J3QhSDQmtCe0J3QpNCY0JPQo9Cg0JDQptCY0J/QoNCe0JPQoNCQ0JzQmA==") + Setting.path_connection);
                        return;
                    }
                    if (ConnectionSetting.local_db == null)
                    {
                        MessageBox.Show(Base64Self.base64Decode("0J/QvtC80LjQu9C60LAg0YfQuNGC0LDQvdC90Y8g0LrQvtC90YTRltCz0YPRgNCw0YbRltGX0Zcg0L/RltC30L3RltGI0LUuINCf0LXRgNC10LLRltGA0YLQtSDRgdCy0L7RliDRgNC+0LfQv9C+0LLRltC00ZYg0YnQviDRhNCw0LnQuyDQutC+0L3RhNGW0LPRg9GA0LDRhtGW0Zcg0ZYg44CQ0L3QsNC30LLQsCDRhNCw0LnQu9CwINC30LHQtdGA0ZbQs9Cw0LLQsNC90L3Rj+KAnCDQntCi0JrQoNCY0JLQoNCd0NCY0K8g0JfQkNCS0JDQndCi0JDQltCV0J3QhSDQmtCe0J3QpNCY0JPQo9Cg0JDQptCY0J/QoNCe0JPQoNCQ0JzQmA==") + Setting.path_connection);
                        return;
                    }
                    if (ConnectionSetting.db_backup == null)
                    {
                        MessageBox.Show(Base64Self.base64Decode("0J/QvtC80LjQu9C60LAg0YfQuNGC0LDQvdC90Y8g0LrQvtC90YTRltCz0YPRgNCw0YbRltGX0Zcg0L/RltC30L3RltGI0LUuINCf0LXRgNC10LLRltGA0YLQtSDRgdCy0L7RliDRgNC+0LfQv9C+0LLRltC00ZYg0YnQviDRhNCw0LnQuyDQutC+0L3RhNGW0LPRg9GA0LDRhtGW0Zcg0ZYg44CQ0L3QsNC30LLQsCDRhNCw0LnQu9CwINC30LHQtdGA0ZbQs9Cw0LLQsNC90L3Rj+KAnCDQntCi0JrQoNCY0JLQoNCd0NCY0K8g0JfQkNCS0JDQndCi0JDQltCV0J3QhSDQmtCe0J3QpNCY0JPQo9Cg0JDQptCY0J/QoNCe0JPQoNCQ0JzQmA==") + Setting.path_connection);
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            // Connection settings are applied before frm_main is constructed. ConnectedCashes is
            // assigned only afterward, so the form's constructor sees whatever value the
            // dictionary held before.
            Setting.SetConnection(ConnectionSetting);
            MainForm = new frm_main();
            Server.ConnectedCashes = new ConcurrentDictionary<long, Models.WelvobexHub.TCPOperatingCashConnected>();
            Application.Run(MainForm);
        }
    }
}

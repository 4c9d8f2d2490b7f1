/*
 * Entry point that prepares the environment before showing the main form. It refuses to start
 * while another instance holds the named mutex, starts Welvobex.exe if present, and loads settings
 * through IOwithEncrypt into the static Setting class. Where those files are missing it
 * substitutes defaults, writes the receipt template from an embedded resource when needed, and
 * then waits a configured delay. It next requires connection settings, offering a dialog for them,
 * and compares the database version with pos_app_version. frm_main runs only if no step returned
 * early.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Licensing;
using SybeTo;
using SybeTo.Forms;
using SybeTo.Global;
using SybeTo.Global.Settings;
using SybeTo.Models.Errors;
using SybeTo.Models.Retail;
using SybeTo.Models.SYS;
using SybeTo.Persistents.Retail;

namespace Launcher
{
    internal static class Program
    {
        /// <summary>
        /// Compared with the database version: a database version below this value stops startup, a
        /// higher one asks the user and runs the license check.
        /// </summary>
        private const long pos_app_version = 133;

        /// <summary>
        /// The first instance takes initial ownership; a later instance opening the same name does
        /// not obtain ownership, so its WaitOne below times out.
        /// </summary>
        private static readonly Mutex mutex = new Mutex(true, "{RA6PosFF5M5}");
        /// <summary>
        /// Program sagytagyna esasy nokadyndaky metod
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            #region Başlangyç

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            #region Açarky barlamak

            // In the first instance the main thread already owns the mutex, so WaitOne succeeds at
            // once and adds a second ownership count; ReleaseMutex drops only that count, leaving
            // the mutex held. Another instance waits up to 3 seconds, then shows the message and
            // exits.
            if (!mutex.WaitOne(TimeSpan.FromSeconds(3), false))
            {
                MessageBox.Show("RetailDesktop Pos already started!");
                return;
            }
            else
            {
                mutex.ReleaseMutex();
            }

            #endregion

            #region Regosa eltýän faýl açylsa(AutoUpdater) onda özi açylýar.

            // Welvobex.exe is started with the arguments 3 and the quoted assembly name; startup
            // continues either way, and a failure only shows its message.
            if (File.Exists(Environment.CurrentDirectory + "\\Welvobex.exe"))
            {
                try
                {
                    string assembly_name = Assembly.GetExecutingAssembly().GetName().Name;
                    Process proc = new Process();
                    proc.StartInfo.FileName = Environment.CurrentDirectory + "\\Welvobex.exe";
                    proc.StartInfo.Arguments = "3 \"" + assembly_name + "\"";
                    proc.Start();
                }
                catch (Exception exc)
                {
                    MessageBox.Show("Error on start: " + exc.Message);
                }
            }

            #endregion

            #endregion

            #region Settings

            #region File-lary ýasamak

            // Only the folder of the connection file is created here, and creation errors are
            // ignored.
            if (!Directory.Exists(Path.GetDirectoryName(Setting.path_connection)))
            {
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(Setting.path_connection));
                }
                catch (Exception)
                {
                }
            }

            // Device and cash settings fall back to new default models when Read returns null, so
            // later code can dereference them; the connection stays null in that case and is
            // handled after the startup delay.
            Setting.device_management = IOwithEncrypt<DeviceManagementModel>.Read(Setting.path_device_manegement);
            if (Setting.device_management == null)
                Setting.device_management = new DeviceManagementModel();

            Setting.cash_settings = IOwithEncrypt<CashSettingModel>.Read(Setting.path_cash_sett);
            if (Setting.cash_settings == null)
                Setting.cash_settings = new CashSettingModel();
            Setting.connection = IOwithEncrypt<ConnectionSettingModel>.Read(Setting.path_connection, true);

            #region CashBar Report

            string cs_report_path = Environment.CurrentDirectory + "\\Reports";
            if (!Directory.Exists(cs_report_path))
            {
                try
                {
                    Directory.CreateDirectory(cs_report_path);
                }
                catch (Exception)
                {
                }
            }
            #endregion

            #region Order Receipt - Embedded dan ýöne sazlaýys

            // Relies on device_management being loaded above: when no file exists at the
            // configured cheque path, the embedded receipt template is read as UTF-8 and written
            // there.
            string retail_cheque_path = Setting.device_management.DocOrderDeliveryInfo_ChequePath;
            if (!File.Exists(retail_cheque_path))
            {
                var currentAssembly = Assembly.GetExecutingAssembly();
                string resourceName = "SybeTo.Reports.receipt.alt";

                string cheque_order;
                using (Stream stream = currentAssembly.GetManifestResourceStream(resourceName))
                using (var reader = new StreamReader(stream, Encoding.UTF8))
                {
                    cheque_order = reader.ReadToEnd();
                }

                File.WriteAllText(retail_cheque_path, cheque_order);
            }

            #endregion

            #endregion

            #region Banyň startupda wagtlaýyn durlandyrylmagy gowy netijä getirip bildi.

            // startup_delay is in seconds: a value of 5 blocks the UI thread for 5000 ms before
            // any form appears, and 0 does not wait.
            Thread.Sleep(Setting.cash_settings.startup_delay * 1000);

            #endregion

            #region Server sazlamalaryny barlamak

            // Without a connection the settings dialog opens; after OK the file is read again, and
            // startup ends if the user cancels or the file still cannot be read.
            if (Setting.connection == null)
            {
                frm_connection_settings con_settings = new frm_connection_settings(false);
                if (con_settings.ShowDialog() == DialogResult.OK)
                {
                    Setting.connection = IOwithEncrypt<ConnectionSettingModel>.Read(Setting.path_connection, true);
                    if (Setting.connection == null)
                    {
                        return;
                    }   
                }
                else
                    return;
            }

            #endregion

            #region Error Logs File Path

            string logFolder = Environment.CurrentDirectory + "\\Errors";

            if (!Directory.Exists(logFolder))
            {
                try
                {
                    Directory.CreateDirectory(logFolder);
                }
                catch (Exception)
                {
                }
            }

            #endregion
            #endregion

            #region DataBase Wersyýa barlamak

            try
            {
                PersistentRetail pers_barcode = new PersistentRetail();
                long db_vers_barcode = pers_barcode.GetDataBaseVer();
                // A database error ends startup with its text. A version of -1 skips the
                // comparison; with pos_app_version 133, a database at 130 shows error 3037 and
                // exits, while 140 asks via OK/Cancel and, if confirmed, runs Verify(true).
                if (pers_barcode.ErrorNo > 0)
                {
                    MessageBox.Show(new Error(pers_barcode.ErrorNo, pers_barcode.ErrorDescription).ToString());
                    return;
                }

                if (db_vers_barcode != -1)
                {
                    if (pos_app_version > db_vers_barcode)
                    {
                        MessageBox.Show(new Error(3037).ToString());
                        return;
                    }
                    if (pos_app_version < db_vers_barcode)
                    {
                        if (MessageBox.Show(new Error(3022).ToString(), "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            return;

                        var un_bl = new LicenseChecker();

                        un_bl.Verify(true);
                        // A license error is passed to a new frm_message, but execution still
                        // continues to the main form.
                        if (un_bl.GetErrorNo() > 0)
                        {
                            new frm_message(new Error(un_bl.GetErrorNo(), un_bl.GetErrorDescription()), null);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception from the version check, including from constructing
                // PersistentRetail, shows its message and ends startup.
                MessageBox.Show(exc.Message);
                return;
            }

            #endregion

            Application.Run(new frm_main());
        }
    }
}

/*
 * Starts the updater window after several steps. It waits up to three seconds for a named mutex,
 * requires at least two arguments, and kills every running process named by args[1]. It then
 * deletes any updater.bat left in the current directory and passes the arguments to MainForm.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Ixdator
{
    static class Program
    {
        /// <summary>
        /// The mutex is requested with initial ownership; if another process already holds it, this
        /// process gets no ownership and WaitOne waits up to three seconds.
        /// </summary>
        static readonly Mutex mutex = new Mutex(true, "WELVOBEX:ApplicationUpdater_");

        [STAThread]
        static void Main(string[] args)
        {
            if (!mutex.WaitOne(TimeSpan.FromSeconds(3), false))
            {
                MessageBox.Show("Another instance of the app is running.");
                return;
            }
            // Releases once to match the WaitOne; when this process created the mutex, the
            // ownership taken at construction remains.
            mutex.ReleaseMutex();

            if (args == null || args.Length < 2)
            {
                MessageBox.Show("no args");
                System.Windows.Forms.Application.Exit();
                return;
            }
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                // args[1] is a process name without the .exe extension, as GetProcessesByName
                // expects. A failed kill ends the loop and is shown, but startup continues.
                foreach (var proc in Process.GetProcessesByName(args[1]))
                {
                    proc.Kill();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error while closing the App " + "\r\n " + ex.Message);
            }
            try
            {
                // Any updater.bat left in the install root by a self-update is removed on each start.
                var bat_path = Environment.CurrentDirectory + "\\updater.bat";
                if (File.Exists(bat_path))
                    File.Delete(bat_path);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error while deleting bat " + "\r\n " + ex.Message);
            }
            System.Windows.Forms.Application.Run(new MainForm(args));
        }
    }
}

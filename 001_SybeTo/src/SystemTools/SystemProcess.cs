using System;
using System.Diagnostics;
using System.IO;

namespace SybeTo.SystemTools
{
    /// <summary>
    /// Starts the helper programs the till needs (the fiscal register service, the bridge) when
    /// they are not running.
    /// </summary>
    public static class SystemProcess
    {
        /// <summary>
        /// True when a process of that name (without ".exe") runs.
        /// </summary>
        public static bool isProcessWorking(string process_name)
        {
            if (string.IsNullOrWhiteSpace(process_name)) return false;
            return Process.GetProcessesByName(Path.GetFileNameWithoutExtension(process_name)).Length > 0;
        }

        /// <summary>
        /// Starts the program at path from its own folder; false when the file is missing or
        /// cannot be started.
        /// </summary>
        public static bool StartProcess(string path)
        {
            if (string.IsNullOrWhiteSpace(path) || !File.Exists(path)) return false;
            try
            {
                Process.Start(new ProcessStartInfo(path) { WorkingDirectory = Path.GetDirectoryName(path) });
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}

/*
 * Serves the files under Root over HTTP for the updater under test, from a background loop on an
 * HttpListener. Publish fills Root by running publish.py. Install is an empty temp folder that a
 * test fills as the installation to update. With serving false the folders are made but nothing
 * listens. Dispose stops the listener, which makes GetContext throw and ends Serve's loop.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace Ixdator.Tests
{
    /// <summary>
    /// A static file server on the given address (else the update_server address of App.config),
    /// laid out by stubs/update-server/publish.py, and an install folder to update.
    /// </summary>
    sealed class UpdateServer : IDisposable
    {
        /// <summary>
        /// Found once per test process by walking up from the build folder.
        /// </summary>
        public static readonly string RepoRoot = FindRepoRoot();
        /// <summary>
        /// Each instance gets its own pair of temp folders.
        /// </summary>
        public readonly string Root = NewFolder();
        public readonly string Install = NewFolder();
        readonly HttpListener listener = new HttpListener();

        public UpdateServer(bool serving = true, string address = null)
        {
            if (!serving)
                return;
            // The address is an HttpListener prefix; a null address falls back to App.config's
            // update_server, which is also where the updater looks.
            listener.Prefixes.Add(address ?? ConfigurationManager.AppSettings["update_server"]);
            listener.Start();
            // Serve runs on the thread pool, so the constructor returns as soon as the listener is
            // started.
            Task.Run(() => Serve());
        }

        public static string NewFolder()
        {
            // The GUID in "N" format (32 hex digits, no dashes) gives each call a new folder.
            var path = Path.Combine(Path.GetTempPath(), "ixdator-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        public static void Write(string folder, string rel_path, string text)
        {
            var path = Path.Combine(folder, rel_path);
            // Creates parent folders, so relative paths such as "Bin/c.txt" work.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        public void Publish(string project, string source, string version = "010000", string appVersion = null)
        {
            // --app-version is added only when appVersion is given; the map version defaults to
            // "010000".
            var psi = new ProcessStartInfo("python3",
                $"\"{Path.Combine(RepoRoot, "stubs", "update-server", "publish.py")}\" \"{Root}\" {project} \"{source}\" --version {version}"
                + (appVersion == null ? "" : " --app-version " + appVersion))
            { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = Process.Start(psi))
            {
                // Standard output is read to the end before waiting, so a full pipe cannot block
                // the script.
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new InvalidOperationException("publish.py failed");
            }
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                // GetContext throws once the listener is stopped or closed; returning then ends
                // the loop.
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                // The unescaped URL path loses its leading slash so Path.Combine keeps it under
                // Root; "/pos/data/a.txt" maps to Root/pos/data/a.txt.
                var path = Path.Combine(Root, Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath).TrimStart('/'));
                if (File.Exists(path))
                {
                    var body = File.ReadAllBytes(path);
                    ctx.Response.ContentLength64 = body.Length;
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                }
                else
                    ctx.Response.StatusCode = 404;
                // Closing sends the response in both cases, the file or the 404.
                ctx.Response.Close();
            }
        }

        static string FindRepoRoot()
        {
            var dir = new DirectoryInfo(Path.GetDirectoryName(new Uri(typeof(UpdateServer).Assembly.CodeBase).LocalPath)); // where the tests were built, not a shadow copy
            // Climbs until a folder holding stubs/update-server is found.
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs", "update-server")))
                dir = dir.Parent;
            return dir.FullName;
        }

        public void Dispose()
        {
            // A server built with serving false never started, so Stop is called only while
            // listening; Close runs in both cases.
            if (listener.IsListening)
                listener.Stop();
            listener.Close();
        }
    }
}

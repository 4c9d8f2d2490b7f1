/*
 * Tests PersistentAction, the updater's core, against an UpdateServer. One test runs Ixdator.exe
 * under mono: it brings an install folder level with a published release, then starts the till
 * program. The others call GettingFiles, Merging, CheckForUpdateTheApp and argument checking
 * directly. Parallel tests are turned off for the assembly, because InFolder changes the
 * process-wide current directory and every server listens on one update_server address. The tests
 * publish project "pos" and pass project id 3 with program name Till.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Ixdator.Models;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ixdator.Tests
{
    public class UpdateTests
    {
        /// <summary>An install folder of the till (project 3) against a release that differs from it.</summary>
        static string MakeRelease(UpdateServer server)
        {
            // The release changes a.txt, keeps same.txt identical and adds Bin/c.txt. The install
            // adds extras, and the full-run test expects connection.json, store.fdb,
            // LOG/update_log.txt and Cheque/sale.json to survive while extra.txt and
            // Cheque/old/sale.json are removed.
            var release = UpdateServer.NewFolder();
            UpdateServer.Write(release, "a.txt", "new a");
            UpdateServer.Write(release, "same.txt", "same");
            UpdateServer.Write(release, "Bin/c.txt", "c");
            UpdateServer.Write(server.Install, "a.txt", "old a");
            UpdateServer.Write(server.Install, "same.txt", "same");
            UpdateServer.Write(server.Install, "extra.txt", "extra");
            UpdateServer.Write(server.Install, "connection.json", "settings");
            UpdateServer.Write(server.Install, "store.fdb", "database");
            UpdateServer.Write(server.Install, "LOG/update_log.txt", "log");
            UpdateServer.Write(server.Install, "Cheque/sale.json", "template");
            UpdateServer.Write(server.Install, "Cheque/old/sale.json", "template");
            return release;
        }

        static PersistentAction InFolder(string folder, params string[] args)
        {
            // The current directory is shared by the whole process, which is one reason parallel
            // tests are turned off.
            Environment.CurrentDirectory = folder;
            return new PersistentAction(args);
        }

        [Fact]
        public void Update_brings_the_install_folder_level_with_the_map_and_restarts_the_program()
        {
            using (var server = new UpdateServer())
            {
                var release = MakeRelease(server);
                // The real updater and its JSON library go into both the install and the release,
                // so they match and stay in place.
                var bin = AppDomain.CurrentDomain.BaseDirectory;
                foreach (var f in new[] { "Ixdator.exe", "Newtonsoft.Json.dll" })
                {
                    File.Copy(Path.Combine(bin, f), Path.Combine(server.Install, f));
                    File.Copy(Path.Combine(bin, f), Path.Combine(release, f));
                }
                // The test assembly's config gives the updater the same update_server address the
                // test server listens on.
                File.WriteAllText(Path.Combine(server.Install, "Ixdator.exe.config"), File.ReadAllText(Path.Combine(bin, "Ixdator.Tests.dll.config")));
                // The program the updater restarts: it writes the file started.txt.
                var till = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(
                    new CompilerParameters { GenerateExecutable = true, OutputAssembly = Path.Combine(release, "Till.exe") },
                    "class P { static void Main() { System.IO.File.WriteAllText(\"started.txt\", \"started\"); } }");
                // A compile error fails here instead of as a missing started.txt later.
                Assert.False(till.Errors.HasErrors);
                server.Publish("pos", release);

                // Arguments "3 Till" are the project id and the program to start afterwards.
                // MONO_IOMAP=all lets mono match paths regardless of case and separator.
                var psi = new ProcessStartInfo("mono", "Ixdator.exe 3 Till") { WorkingDirectory = server.Install, UseShellExecute = false };
                psi.EnvironmentVariables["MONO_IOMAP"] = "all";
                using (var p = Process.Start(psi))
                {
                    Assert.True(p.WaitForExit(90000), "the updater did not finish");
                }
                // Till.exe is started by the updater and may still be running after it exits:
                // waits up to 50 × 100 ms = 5 s for started.txt.
                for (int i = 0; i < 50 && !File.Exists(Path.Combine(server.Install, "started.txt")); i++)
                    System.Threading.Thread.Sleep(100);

                // Relative paths in ordinal order, where uppercase sorts before lowercase, so
                // "Bin/c.txt" comes before "a.txt".
                var files = Directory.EnumerateFiles(server.Install, "*", SearchOption.AllDirectories)
                    .Select(f => f.Substring(server.Install.Length + 1)).OrderBy(f => f, StringComparer.Ordinal).ToArray();
                Assert.Equal(new[] { "Bin/c.txt", "Cheque/sale.json", "Ixdator.exe", "Ixdator.exe.config",
                    "LOG/update_log.txt", "Newtonsoft.Json.dll", "Till.exe", "a.txt", "connection.json", "same.txt", "started.txt", "store.fdb" }, files);
                Assert.Equal("new a", File.ReadAllText(Path.Combine(server.Install, "a.txt")));
            }
        }

        [Fact]
        public void Merging_replaces_changed_files_downloads_missing_ones_and_deletes_unprotected_extras()
        {
            using (var server = new UpdateServer())
            {
                // With no Till.exe or updater files in this release, the merge involves only the
                // four files checked below: one replace, one download and two deletes.
                server.Publish("pos", MakeRelease(server));
                var ocp = InFolder(server.Install, "3", "Till");
                Assert.True(ocp.GettingFiles());
                Assert.Equal(4, ocp.Merging());

                // Backslashes become slashes, so the keys are the same on Windows and under mono.
                var acts = ocp.mergeFiles.ToDictionary(m => m.local_full_path.Substring(server.Install.Length + 1).Replace('\\', '/'), m => m.action);
                Assert.Equal(LocalFileAct.Replacing, acts["a.txt"]);
                Assert.Equal(LocalFileAct.Downloading, acts["Bin/c.txt"]);
                Assert.Equal(LocalFileAct.Deleting, acts["extra.txt"]);
                // A restricted folder protects only the files directly in it.
                Assert.Equal(LocalFileAct.Deleting, acts["Cheque/old/sale.json"]);
                // The replaced file's URL follows the Root layout publish.py made: project folder,
                // then data.
                Assert.EndsWith("/pos/data/a.txt", ocp.mergeFiles.Single(m => m.action == LocalFileAct.Replacing).web_ftp_full_url);
            }
        }

        [Fact]
        public void Getting_files_fails_when_the_server_is_down()
        {
            // Nothing listens, so downloading the map fails.
            using (var server = new UpdateServer(serving: false))
            {
                var ocp = InFolder(server.Install, "3", "Till");
                Assert.False(ocp.GettingFiles());
                Assert.True(ocp.HasError);
                Assert.StartsWith("Error in map download", ocp.ErrorDesc);
            }
        }

        [Fact]
        public void A_project_id_that_is_not_known_is_refused()
        {
            // Project 9 is refused when PersistentAction is built, before any server is contacted.
            var ocp = InFolder(UpdateServer.NewFolder(), "9", "Till");
            Assert.True(ocp.HasError);
            Assert.StartsWith("Wrong arguments", ocp.ErrorDesc);
        }

        [Fact]
        public void The_updater_updates_itself_only_when_the_server_has_a_newer_version()
        {
            using (var server = new UpdateServer())
            {
                var ocp = InFolder(server.Install, "3", "Till");
                // Publishing again overwrites the version of pos: "010000" is not newer for the
                // updater, while "010100" is.
                server.Publish("pos", UpdateServer.NewFolder(), "010000");
                Assert.False(ocp.CheckForUpdateTheApp());
                server.Publish("pos", UpdateServer.NewFolder(), "010100");
                Assert.True(ocp.CheckForUpdateTheApp());
            }
        }
    }
}

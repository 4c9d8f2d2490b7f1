/*
 * Plans an update of a local install against a remote file map. The constructor picks one of four
 * built-in projects from the first command-line argument. GettingFiles then downloads the map into
 * map_dict and recursively lists files under the current directory. Merging compares the two,
 * queuing replacements for files whose SHA-1 differs, deletions for unmapped unprotected files,
 * and downloads for mapped files missing locally. CheckForUpdateTheApp separately compares this
 * assembly's version with a server record. Failures are reported through HasError and ErrorDesc
 * rather than exceptions, and most public methods reset both on entry.
 */
using Newtonsoft.Json;
using Ixdator.Models;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Ixdator
{
    class PersistentAction
    {
        public bool HasError { get; private set; }
        public string ErrorDesc { get; private set; } = "";
        /// <summary>
        /// Maps a relative path (the map's name field minus its last four characters) to the
        /// expected hash and size; GetMapFromFtp fills it.
        /// </summary>
        Dictionary<string, HashAndSize> map_dict;
        /// <summary>
        /// Holds the full path of every file under local_path, gathered recursively by
        /// GetLocalFiles.
        /// </summary>
        List<string> local_files;
        /// <summary>
        /// The root of the install being updated: the process's current directory when the object
        /// is constructed.
        /// </summary>
        string local_path { get; set; } = Environment.CurrentDirectory;
        Dictionary<string, ProjectType> arg_to_project { get; set; }
        /// <summary>
        /// Indexed by ProjectType value; slot 0 is null so that 1 to 4 line up with the four
        /// entries that follow.
        /// </summary>
        List<ProjectModel> projects { get; set; }
        ProjectModel selected_project { get; set; }
        public string ProjectName { get; set; } = "";
        public string ProjectId { get; set; }
        /// <summary>
        /// Holds the actions from the last Merging call; Replacing and Downloading entries are
        /// numbered 1, 2, … in order, while Deleting entries keep 0.
        /// </summary>
        public List<MergeFile> mergeFiles;
        /// <summary>
        /// The config's update_server setting replaces the scheme and host of an update address;
        /// blank keeps the address as written.
        /// </summary>
        internal static string ServerUrl(string url)
        {
            var server = ConfigurationManager.AppSettings["update_server"];
            if (string.IsNullOrWhiteSpace(server))
                return url;
            // Uri.PathAndQuery drops the port as well as the scheme and host, and trimming the
            // server's trailing slash avoids a double slash. For example, the built-in version
            // address keeps only its path '/updater/ver.json' after the configured server.
            return server.TrimEnd('/') + new Uri(url).PathAndQuery;
        }
        /// <summary>
        /// Reads args[0] as the project number and args[1] as the project name. Fewer than two
        /// arguments, or a blank one, leaves selected_project null with HasError set. An unknown
        /// number does the same but still records ProjectId and ProjectName. Callers must check
        /// HasError before GettingFiles or Merging, which both dereference selected_project.
        /// </summary>
        public PersistentAction(string[] args)
        {
            // The running executable's file name, placed in each project's protected list together
            // with its .config file.
            var path = Process.GetCurrentProcess().MainModule.ModuleName;
            var nom_ = Assembly.GetExecutingAssembly().GetName().Name;

            // Keys are the exact argument strings; the empty key is never reached, because blank
            // arguments are rejected first.
            arg_to_project = new Dictionary<string, ProjectType>
            {
                {"", ProjectType.Default },
                {"1", ProjectType.Desktop },
                {"2", ProjectType.CashServer },
                {"3", ProjectType.POS },
                {"4", ProjectType.SelfPOS },
            };
            // Protected paths are written relative to the install root with a leading backslash,
            // and Merging compares them case-insensitively with a file's relative path.
            projects = new List<ProjectModel>() {
            null,
            new ProjectModel {
                web_ftp = new WebFtpModel {
                    map_url = "https://updates.example/store_management/map.txt" ,
                    url = "https://updates.example/store_management/data/"
                },
                project = ProjectType.Desktop,
                restricted_objects = new ProjectObjectModel[]{
                    new ProjectObjectModel{ object_path = "\\" + path, object_type = ProjectObjectType.File },
                    new ProjectObjectModel{ object_path = "\\" + path + ".config", object_type = ProjectObjectType.File },
                    new ProjectObjectModel{ object_path = "\\IsUpdating.cfg", object_type = ProjectObjectType.File },
                    new ProjectObjectModel{ object_path = "\\Bin\\backoffice_connection.stg", object_type = ProjectObjectType.File },
                    new ProjectObjectModel{ object_path = "\\Bin\\setting.stg", object_type = ProjectObjectType.File },
                    new ProjectObjectModel{ object_path = "\\Bin\\GridSettings", object_type = ProjectObjectType.Folder }
                }
            },
            new ProjectModel {
                web_ftp = new WebFtpModel {
                    map_url = "https://updates.example/cashserver/map.txt",
                    url = "https://updates.example/cashserver/data/"
                },
                project = ProjectType.CashServer,
                restricted_objects = new ProjectObjectModel[]{
                    new ProjectObjectModel{ object_path = "\\" + path, object_type = ProjectObjectType.File },
                    new ProjectObjectModel{ object_path = "\\" + path + ".config", object_type = ProjectObjectType.File },
                    new ProjectObjectModel{ object_path = "\\IsUpdating.cfg", object_type = ProjectObjectType.File },
                    new ProjectObjectModel{ object_path = "\\sync_state.json", object_type = ProjectObjectType.File },
                    new ProjectObjectModel{ object_path = "\\settings_connection.sett", object_type = ProjectObjectType.File },
                    new ProjectObjectModel{ object_path = "\\settings_synchronization.sett", object_type = ProjectObjectType.File },
                    new ProjectObjectModel{ object_path = "\\upd.json", object_type = ProjectObjectType.File },
                    new ProjectObjectModel{ object_path = "\\ScaleSett.json", object_type = ProjectObjectType.File }
                }
            },
            new ProjectModel {
                web_ftp = new WebFtpModel {
                    map_url = "https://updates.example/pos/map.txt" ,
                    url = "https://updates.example/pos/data/"
                },
                project = ProjectType.POS,
                restricted_objects = new ProjectObjectModel[]{
                    new ProjectObjectModel{ object_path = "\\" + path, object_type = ProjectObjectType.File },
                    new ProjectObjectModel{ object_path = "\\" + path + ".config", object_type = ProjectObjectType.File },
                    new ProjectObjectModel{ object_path = "\\IsUpdating.cfg", object_type = ProjectObjectType.File },
                    new ProjectObjectModel{ object_path = "\\connection.json", object_type = ProjectObjectType.File },
                    new ProjectObjectModel{ object_path = "\\cash_settings.json", object_type = ProjectObjectType.File },
                    new ProjectObjectModel{ object_path = "\\device_management.json", object_type = ProjectObjectType.File },
                    new ProjectObjectModel{ object_path = "\\Cheque", object_type = ProjectObjectType.Folder }
                }
            },
            new ProjectModel {
                web_ftp = new WebFtpModel {
                    map_url = "https://updates.example/selfpos/map.txt" ,
                    url = "https://updates.example/selfpos/data/"
                },
                project = ProjectType.POS,
                restricted_objects = new ProjectObjectModel[]{
                    new ProjectObjectModel{ object_path = "\\" + path, object_type = ProjectObjectType.File },
                    new ProjectObjectModel{ object_path = "\\" + path + ".config", object_type = ProjectObjectType.File },
                    new ProjectObjectModel{ object_path = "\\IsUpdating.cfg", object_type = ProjectObjectType.File },
                    new ProjectObjectModel{ object_path = "\\Bin\\frontoffice_connection.stg", object_type = ProjectObjectType.File },
                    new ProjectObjectModel{ object_path = "\\Bin\\frontoffice_cash_setting.stg", object_type = ProjectObjectType.File },
                    new ProjectObjectModel{ object_path = "\\Bin\\frontoffice_device_management.stg", object_type = ProjectObjectType.File },
                    new ProjectObjectModel{ object_path = "\\Cheque", object_type = ProjectObjectType.Folder }
                }
            }
            };
                if (args == null || args.Length < 2)
                {
                    HasError = true;
                    ErrorDesc = "no args";
                    return;
                }
                if (string.IsNullOrWhiteSpace(args[0]) || string.IsNullOrWhiteSpace(args[1]))
                {
                    HasError = true;
                    ErrorDesc = "no args";
                    return;
                }
                ProjectId = args[0];
                ProjectName = args[1];
                // The byte value of the ProjectType is the index into projects; for example, '3'
                // gives POS = 3, so projects[3] is chosen.
                if (arg_to_project.ContainsKey(args[0]))
                    selected_project = projects[(byte)arg_to_project[args[0]]];
                else
                {
                    HasError = true;
                    ErrorDesc = "Wrong arguments: " + "\r\n" + string.Join("\r\n", args);
                }
        }

        /// <summary>
        /// Only tests that the version record can be downloaded, then discards it. Returns false
        /// with HasError set if the download fails.
        /// </summary>
        public bool CheckSelfUpdates()
        {
            try
            {
                var webClient = new WebClient();

                string url = ServerUrl("https://updates.example/updater/ver.json");
                string result = webClient.DownloadString(url);
                return true;
            }
            catch (Exception ex)
            {
                HasError = true;
                ErrorDesc = "Can`t connect to update server: " + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Returns true only when the server version is strictly greater than this assembly's
        /// major.minor.build. For example, a server record of '010300' (1.3.0) beats a local 1.2.5.
        /// A blank response returns false without an error; a bad record or a network failure
        /// returns false with HasError set.
        /// </summary>
        public bool CheckForUpdateTheApp()
        {
            HasError = false;
            ErrorDesc = "";
            try
            {
                var webClient = new WebClient();

                string url = ServerUrl("https://updates.example/updater/ver.json");
                string result = webClient.DownloadString(url);
                if (string.IsNullOrWhiteSpace(result))
                {
                    return false;
                }
                // The version setter of WelvobexUpdate parses the string into ver_ during
                // deserialization.
                var welvobex_reg_app = JsonConvert.DeserializeObject<WelvobexUpdate>(result);

                // Round-tripping through ToString(3) gives a three-part Version like the server's,
                // so the revision part plays no role in the comparison.
                var actual_ver = new Version(Assembly.GetExecutingAssembly().GetName().Version.ToString(3));
                if (welvobex_reg_app.ver_.version > actual_ver)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                HasError = true;
                ErrorDesc = "Error while getting version of app: " + "\r\n" + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Each map line is "name;hash;size". Lines whose size is not a whole number are skipped. A
        /// line with fewer than three fields or a repeated name throws, and the catch leaves
        /// map_dict only partly filled with HasError set.
        /// </summary>
        void GetMapFromFtp()
        {
            HasError = false;
            ErrorDesc = "";
            try
            {
                var webClient = new WebClient();
                var map_str = webClient.DownloadString(ServerUrl(selected_project.web_ftp.map_url));
                // Each character of Environment.NewLine acts as a separate separator, and empty
                // entries are dropped, so CRLF line endings leave no blank lines.
                var map_list = map_str.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                map_dict = new Dictionary<string, HashAndSize>();
                Array.ForEach(map_list, t =>
                {
                    var _splited = t.Split(';');
                    if (long.TryParse(_splited[2], out long size))
                        map_dict.Add(_splited[0].Remove(_splited[0].Length - 4, 4), new HashAndSize { hash = _splited[1], size = size });
                });
            }
            catch (Exception ex)
            {
                HasError = true;
                ErrorDesc = "Error in map download:\r\n" + ex.Message;
            }
        }
        /// <summary>
        /// Works depth-first, adding a folder's own files before descending into each subfolder. An
        /// error sets HasError and stops that folder's remaining work, but sibling folders are
        /// still listed. local_files must already exist, which GettingFiles ensures.
        /// </summary>
        void GetLocalFiles(string path)
        {
            try
            {
                local_files.AddRange(Directory.EnumerateFiles(path));
                foreach (var d in Directory.EnumerateDirectories(path))
                {
                    GetLocalFiles(d);
                }
            }
            catch (Exception ex)
            {
                HasError = true;
                ErrorDesc = "Error while getting local files list:\r\n" + ex.Message;
            }
        }
        /// <summary>
        /// Fills map_dict and local_files; it must run before Merging. A failed map download or file
        /// listing returns false with HasError set. A missing install folder is logged and shown but
        /// returns false without setting HasError.
        /// </summary>
        public bool GettingFiles()
        {
            HasError = false;
            ErrorDesc = "";
            GetMapFromFtp();
            if (HasError)
                return false;

            // The list is replaced on every call, so files from an earlier run are not carried
            // over.
            local_files = new List<string>();
            if (!Directory.Exists(local_path))
            {
                string path__ = "(GettingFiles) Not found: " + local_path;
                LogWriter.Write(path__);
                MessageBox.Show(path__);
                return false;
            }
            GetLocalFiles(local_path);
            return !HasError;
        }
        /// <summary>
        /// Returns the SHA-1 as uppercase hex pairs joined by dashes; for example, bytes 0A FF give
        /// '0A-FF'. Map hashes must use this exact form, because Merging compares with
        /// case-sensitive string equality. An unreadable file yields the empty string, which
        /// differs from any non-empty map hash.
        /// </summary>
        string GetLocalFileHash(string local_file_path)
        {
            HasError = false;
            ErrorDesc = "";

            try
            {
                using (var stream = File.OpenRead(local_file_path))
                {
                    var sha = SHA1.Create().ComputeHash(stream);
                    return BitConverter.ToString(sha);
                }
            }
            catch (Exception ex)
            {
                HasError = true;
                ErrorDesc = "Error while generating hash:" + "\r\n" + ex.Message;
                return string.Empty;
            }
        }
        /// <summary>
        /// Normalizes both paths, which resolves '..' segments, and requires the candidate to start
        /// with the root plus a trailing backslash. With root 'C:\App', neither 'C:\App2\x' nor a
        /// key like '\..\x' passes. A path that GetFullPath throws on counts as outside.
        /// </summary>
        private bool IsInsideLocalPath(string full_path)
        {
            try
            {
                var base_full = Path.GetFullPath(local_path.TrimEnd('\\') + "\\");
                return Path.GetFullPath(full_path).StartsWith(base_full, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// GettingFiles must have succeeded first. Returns the number of planned actions, or -1 on
        /// an exception. The first pass walks the local files, queuing a replacement for a mapped
        /// file whose hash differs and a deletion for an unmapped, unprotected one. The second pass
        /// queues downloads for map keys that no local file has.
        /// </summary>
        public int Merging()
        {
            HasError = false;
            ErrorDesc = "";
            try
            {
                var _nom = Assembly.GetExecutingAssembly().GetName().Name;
                int itterator = 0;
                mergeFiles = new List<MergeFile>();
                foreach (var lf in local_files)
                {
                    var rel_path = lf.RelativePath(local_path.Length);
                    if (map_dict.ContainsKey(rel_path))
                    {
                        if (GetLocalFileHash(lf) != map_dict[rel_path].hash)
                        {
                            // Remove(0, 1) drops the key's leading backslash before the key is
                            // appended to the data URL.
                            mergeFiles.Add(new MergeFile
                            {
                                web_ftp_full_url = ServerUrl(selected_project.web_ftp.url) + rel_path.Remove(0, 1),
                                web_ftp_file_size = map_dict[rel_path].size,
                                local_full_path = lf,
                                action = LocalFileAct.Replacing,
                                itterator = ++itterator
                            });
                        }
                    }
                    else
                    {
                        // A file is protected when its relative path equals a File entry, or when
                        // its RelativeFolder value equals a Folder entry, both compared
                        // case-insensitively.
                        bool _contains = false;
                        foreach (var obj in selected_project.restricted_objects)
                        {
                            if (obj.object_type == ProjectObjectType.File)
                            {
                                if (rel_path.ToLower() == obj.object_path.ToLower())
                                {
                                    _contains = true;
                                    break;
                                }
                            }
                            else if (obj.object_type == ProjectObjectType.Folder)
                            {
                                if (rel_path.RelativeFolder().ToLower() == obj.object_path.ToLower())
                                {
                                    _contains = true;
                                    break;
                                }
                            }
                        }

                        // Files with these extensions, the updater's own exe at the root and files
                        // whose folder is \LOG are also never queued for deletion. The extension
                        // check ignores case, but the exe and LOG checks are case-sensitive.
                        var allowed_extensions = new string[] { ".fdb", ".fbk", ".stg" };
                        var extension = System.IO.Path.GetExtension(rel_path).ToLower();
                        if (!allowed_extensions.Contains(extension) &&
                            !(rel_path == "\\" + _nom + ".exe") &&
                            !(rel_path.RelativeFolder() == "\\LOG") &&
                            !_contains)
                        {
                            mergeFiles.Add(new MergeFile
                            {
                                web_ftp_full_url = "",
                                local_full_path = lf,
                                action = LocalFileAct.Deleting,
                            });
                        }
                    }
                }

                // Each map key scans the whole local list, so the cost grows with map size times
                // file count.
                foreach (var map in map_dict)
                {
                    var res = Array.Find(local_files.ToArray(), t =>
                     t.RelativePath(local_path.Length) == map.Key);
                    if (string.IsNullOrWhiteSpace(res))
                    {
                        // The target is the root plus the key without its leading backslash; the
                        // check skips keys whose '..' segments would place the file outside the
                        // root.
                        var local_full = local_path + "\\" + map.Key.Remove(0, 1);
                        if (!IsInsideLocalPath(local_full))
                            continue;
                        mergeFiles.Add(new MergeFile
                        {
                            web_ftp_full_url = ServerUrl(selected_project.web_ftp.url) + map.Key.Remove(0, 1),
                            web_ftp_file_size = map.Value.size,
                            local_full_path =  local_full,
                            action = LocalFileAct.Downloading,
                            itterator = ++itterator
                        });
                    }
                }
                return this.mergeFiles.Count;
            }
            catch (Exception ex)
            {
                HasError = true;
                ErrorDesc = "Error while merging " + ex.Message;
                return -1;
            }
        }
    }
}

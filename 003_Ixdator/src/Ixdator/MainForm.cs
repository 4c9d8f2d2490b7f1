/*
 * Runs an update in stages from a single form, driven by a PersistentAction built from the
 * command-line arguments. On load it first checks whether the updater itself needs replacing. If
 * it does, the updater's executable and config are downloaded as .upd files, and a batch script is
 * written and launched to swap them in and restart. Otherwise a flag file is written and two
 * BackgroundWorkers run in turn, getting the file list and then merging it into a count of
 * entries. ActMerging then walks UpdateAction.mergeFiles one entry at a time, each async
 * download's completion calling it again. When the list runs out, .upd files are renamed over
 * their originals, the flag is removed, the project executable is started and the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Ixdator.Models;

namespace Ixdator
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Cursor into UpdateAction.mergeFiles for ActMerging; it only ever increases, so each
        /// entry is handled once per form instance.
        /// </summary>
        private int i = 0;
        private PersistentAction UpdateAction { get; set; }

        /// <summary>
        /// Times the whole run for the elapsed label; stopped when the progress controls are hidden
        /// or when nothing needs updating.
        /// </summary>
        Stopwatch main_sw_timer = new Stopwatch();
        /// <summary>
        /// Marker file created before file retrieval starts and deleted only in ActMerging's final
        /// branch, so if it is still present, that branch was never reached.
        /// </summary>
        string flag_path { get; set; } = Environment.CurrentDirectory + @"\IsUpdating.cfg";

        /// <summary>
        /// Times the current single download; ActMerging resets it per entry, and the progress
        /// handler divides by it to get the speed.
        /// </summary>
        Stopwatch sw = new Stopwatch();
        
        public MainForm(string[] args)
        {
            // Started before InitializeComponent so the elapsed time covers the run from
            // construction.
            main_sw_timer.Start();
            InitializeComponent();

            // The self-update script restarts this executable with ProjectId and ProjectName as
            // two quoted arguments, so those are the args a restarted instance passes in here.
            UpdateAction = new PersistentAction(args);
        }
        
        private void Form1_Load(object sender, EventArgs e)
        {

            string verion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
            this.Text = $"{UpdateAction.ProjectName} - ZenvaLin v. {verion}";
            label_downloading_progress.Text = "";
            label_downloading_progress_desc.Text = "";

            try
            {
                // An exception here is shown but not rethrown; only an error recorded in HasError
                // stops the load below.
                UpdateAction.CheckSelfUpdates();
            }
            catch (Exception ex)
            {
                string msg = $"Error CheckSelfUpdates: {ex.Message}";
                LogWriter.Write(msg);
                MessageBox.Show(msg);
            }

            // Every error path in this form turns ControlBox on so the user can close the window
            // after the run stops.
            if (UpdateAction.HasError)
            {
                label_action.Text = UpdateAction.ErrorDesc;
                LogWriter.Write(UpdateAction.ErrorDesc);
                this.ControlBox = true;


                return;
            }

            // True only when both updater files were downloaded and the self-update script step
            // ran; normal file retrieval is then skipped, as the script replaces and restarts this
            // executable.
            if (!UpdateTheEnvironment())
            {
                try
                {
                    // The flag is written empty; only its existence is checked later.
                    if (!File.Exists(flag_path))
                    {
                        File.WriteAllText(flag_path, "");
                    }
                }
                catch (Exception ex)
                {
                    string msg = $"#1. Error while writing FLAG.\r\n" + ex.Message;
                    LogWriter.Write(msg);
                    MessageBox.Show(msg);
                }

                label_action.Text = "Getting files";
                // Starts the chain: worker_get_files, then its completed handler starts
                // worker_merge, whose completed handler calls ActMerging.
                worker_get_files.RunWorkerAsync();
            }
        }

        private void ShowDowloaders2()
        {
            label_action.Text = "Downloading Updater";
            edit_path.Visible = true;
            sub_progress.Visible = true;
            label_sub_process.Visible = true;
        }
        /// <summary>
        /// Returns false both when no updater update is needed and when the check failed. Files are
        /// downloaded in order, the first failure ends the loop, and the script is written only if
        /// every download succeeded.
        /// </summary>
        private bool UpdateTheEnvironment()
        {
            if (!UpdateAction.CheckForUpdateTheApp())
            {
                if (UpdateAction.HasError)
                {
                    label_action.Text = UpdateAction.ErrorDesc;
                    LogWriter.Write(UpdateAction.ErrorDesc);
                    this.ControlBox = true;
                }

                return false;
            }

            ShowDowloaders2();

            // ModuleName is the running file's name, e.g. "App.exe", giving "App.exe" and
            // "App.exe.config", each fetched and saved with ".upd" appended.
            string main_exe_name = Process.GetCurrentProcess().MainModule.ModuleName;
            string[] files = new string[]
            {
                main_exe_name, //ZenvaLin
                main_exe_name + ".config" //ZenvaLin.exe.config
            };

            bool result = false;
            foreach (string f in files)
            {
                result = this.DownloadUpdater(f);
                if (!result)
                    break;
            }

            if (result)
                BatFileActForSelfUpdate();

            return result;
        }

        private bool DownloadUpdater(string file_name)
        {
            using (WebClient wc = new WebClient())
            {
                string updater_url = PersistentAction.ServerUrl($"https://upd1.updater-host.example/updater/{file_name}.upd");
                // Saved under a .upd name rather than over the running executable; the batch
                // script renames it once this process is killed.
                string fileToSave = Environment.CurrentDirectory + @"\" + file_name + ".upd";

                try
                {
                    sw.Restart();
                    wc.DownloadFile(new Uri(updater_url), fileToSave);

                    return true;
                }
                catch (Exception ex)
                {
                    string msg = $"#2. Error while dowloading ZenvaLin:{ex.Message}\r\n Uri: {updater_url}\r\n path: {fileToSave}";
                    LogWriter.Write(msg);
                    MessageBox.Show(msg);

                    this.ControlBox = true;

                    return false;
                }
            }
        }

        /// <summary>
        /// The script's order matters: the process is killed first so its files can be renamed,
        /// config and executable are swapped keeping .old copies, .old files and the counter file
        /// are deleted, then the executable is relaunched with the project id and name.
        /// </summary>
        private void BatFileActForSelfUpdate()
        {
            sw.Reset();
            string main_exe_name = Process.GetCurrentProcess().MainModule.ModuleName;

            var lines = new List<string>()
            {
                "@echo off",
                $"taskkill /F /im {main_exe_name}", //Закрооем сам процесс updater
                $"timeout 3", //Таймаут для уверенности
                //Исходный файл переименуем в .old
                $"ren \"{main_exe_name}.config\" \"{main_exe_name}.config.old\"",
                //Файл загрузки переименуем в исходный файл
                $"ren \"{main_exe_name}.config.upd\" \"{main_exe_name}.config\"",
                //Исходный файл переименуем в .old
                $"ren \"{main_exe_name}\" \"{main_exe_name}.old\"",
                //Файл загрузки переименуем в исходный файл
                $"ren \"{main_exe_name}.upd\" \"{main_exe_name}\"",

                $"del /f /s  *.old", //Удалинм
                $"del Welvobex_counter.txt", //Удалинм

                $"start {main_exe_name} \"{UpdateAction.ProjectId}\" \"{UpdateAction.ProjectName}\"", //запуск приложения
                $"exit" //замыкаем цикл
            };
            
            string fileToWrite = Environment.CurrentDirectory + @"\updater.bat";

            try
            {
                // A write failure is reported but the method goes on; the existence check below
                // then decides whether any script is launched.
                File.WriteAllLines(fileToWrite, lines);
            }
            catch (Exception ex)
            {
                string msg = $"#3. Error while dowloading this Updater:{ex.Message}";
                LogWriter.Write(msg);
                MessageBox.Show(msg);
            }

            // Because && short-circuits, the counter changes only when the script file exists.
            // Count permits at most two launches until the script deletes the counter file.
            if (File.Exists(fileToWrite) && Count())
            {
                // With UseShellExecute off and CreateNoWindow on, the batch runs without a console
                // window.
                ProcessStartInfo info = new ProcessStartInfo
                {
                    FileName = fileToWrite,
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    WindowStyle = ProcessWindowStyle.Hidden
                };
                Process process = new Process
                {
                    StartInfo = info
                };
                process.Start();
            }

            // Runs whether or not the script was started, hiding progress controls and stopping
            // the timers.
            HideDowloaders2();
        }
        private void HideDowloaders2()
        {
            label_main_process.Visible = false;
            main_progress.Visible = false;
            label_sub_process.Visible = false;
            sub_progress.Visible = false;

            edit_path.Visible = false;

            main_sw_timer.Stop();
            timer_elapsed.Stop();
        }
        /// <summary>
        /// Launch counter stored as text. No file: writes "1", returns true. "1": writes "2",
        /// returns true. "2" or more: false. Non-numeric content returns false without rewriting,
        /// so no launch happens until the file is removed.
        /// </summary>
        private bool Count()
        {
            string fileName = Environment.CurrentDirectory + @"\Welvobex_counter.txt";

            if (File.Exists(fileName))
            {
                int value;
                if (int.TryParse(File.ReadAllText(fileName), out value))
                {
                    if (value < 2)
                    {
                        File.WriteAllText(fileName, (++value).ToString());
                        return true;
                    }

                    return false;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                File.WriteAllText(fileName, "1");
                return true;
            }
        }

        /// <summary>
        /// Runs on the worker thread, so label and ControlBox changes go through Invoke. e.Result
        /// is set before the error check, so the completed handler always receives a bool.
        /// </summary>
        private void worker_get_files_DoWork(object sender, DoWorkEventArgs e)
        {
            
            e.Result = UpdateAction.GettingFiles();

            if (UpdateAction.HasError)
            {
                this.Invoke(new Action(() => label_action.Text = UpdateAction.ErrorDesc));
                LogWriter.Write(UpdateAction.ErrorDesc);
                this.Invoke(new Action(() => this.ControlBox = true));

                return;
            }
        }
        private void worker_get_files_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool result = (bool)e.Result;

            if (result)
            {
                // Merging starts only after a successful retrieval; on failure nothing further
                // runs.
                this.worker_merge.RunWorkerAsync();
                label_action.Text = "Preparing updates";
            }
            else
            {
                label_action.Text = "Fault the getting file";
            }
        }

        private void worker_merge_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The result is read as an entry count: 0 means nothing to update, and the catch
                // below stores -1.
                e.Result = UpdateAction.Merging();

                if (UpdateAction.HasError)
                {
                    this.Invoke(new Action(() => label_action.Text = UpdateAction.ErrorDesc));
                    LogWriter.Write(UpdateAction.ErrorDesc);
                    this.Invoke(new Action(() => this.ControlBox = true));

                    return;
                }
            }
            catch (Exception ex)
            {
                e.Result = -1;
                string msg = $"Error while Merging:" + ex.Message;
                LogWriter.Write(msg);
                MessageBox.Show(msg);
            }
        }
        private void worker_merge_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Negative: stop, since the error was already shown. Positive: size the progress bar
            // and start processing. Zero: report up to date, pause one second, close.
            int result = (int)e.Result;

            if (result < 0)
                return;
            if (result > 0)
            {
                ShowDowloadersInfo(result);
                ActMerging();
            }
            else
            {
                main_sw_timer.Stop();
                timer_elapsed.Stop();
                label_action.Text = "Your application is up to date";
                System.Threading.Thread.Sleep(1000);
                this.Close();
            }
        }

        private void ShowDowloadersInfo(int maximum)
        {
            label_downloading_progress.Visible = true;
            label_downloading_progress_desc.Visible = true;
            label_main_process.Visible = true;
            main_progress.Visible = true;
            main_progress.Value = 0;
            main_progress.Step = 1;
            // One step per ActMerging call made with update_main_proccess set.
            main_progress.Maximum = maximum;
            label_action.Text = "Files merged";

            edit_path.Visible = true;
            sub_progress.Visible = true;
            label_sub_process.Visible = true;
        }

        /// <summary>
        /// Walks up from _path, collecting each missing directory deepest first, and stops at the
        /// first existing one or at the current directory. Example: if C:\app exists but C:\app\a
        /// and C:\app\a\b do not, the list is [C:\app\a\b, C:\app\a].
        /// </summary>
        private void CheckDirectory(List<string> _dir_list, string _path)
        {
            string full_path = _path;

            if (!Directory.Exists(full_path))
            {
                _dir_list.Add(full_path);

                if (full_path != Environment.CurrentDirectory)
                {
                    full_path = Path.GetDirectoryName(_path);
                    CheckDirectory(_dir_list, full_path);
                }
            }
        }

        /// <summary>
        /// Handles one entry per call. Download entries start an async download whose completion
        /// handler calls this again with true; delete entries recurse directly. Once the cursor
        /// passes the last entry, the final branch finishes the run.
        /// </summary>
        private void ActMerging(bool update_main_proccess = false)
        {
            sw.Reset();

            if (i < UpdateAction.mergeFiles.Count)
            {
                // Post-increment advances the cursor before any async work, so the re-entrant call
                // from the completion handler reads the next entry.
                MergeFile mf = UpdateAction.mergeFiles[i++];

                if (mf.action != LocalFileAct.Deleting)
                {
                    // The server copy is fetched from web_ftp_full_url plus ".upd" and saved
                    // locally with ".upd"; RenameDowloadedFiles later puts it in place.
                    string url = $"{mf.web_ftp_full_url}.upd";

                    label_action.Text = mf.action.ToString();
                    edit_path.Text = url;

                    List<string> unexistingPaths = new List<string>();
                    string path = Path.GetDirectoryName(mf.local_full_path);
                    if(!Directory.Exists(path))
                    {
                        CheckDirectory(unexistingPaths, path);
                        // Reversed so parents are created before children, e.g. C:\app\a before
                        // C:\app\a\b.
                        unexistingPaths.Reverse();
                        foreach(string p in unexistingPaths)
                        {
                            Directory.CreateDirectory(p);
                        }
                    }

                    FileDownload(url, mf.local_full_path + @".upd");
                }
                else
                {
                    label_action.Text = mf.action.ToString();
                    edit_path.Text = mf.local_full_path;

                    // A failed delete is shown, but processing continues with the next entry.
                    try
                    {
                        if (File.Exists(mf.local_full_path))
                        {
                            File.Delete(mf.local_full_path);
                        }
                    }
                    catch (Exception ex)
                    {
                        string msg = $"#5. Error while deleting file\r\n({mf.local_full_path})\r\nexception: {ex.Message}";
                        LogWriter.Write(msg);
                        MessageBox.Show(msg);
                    }
                    // Synchronous recursion, so consecutive delete entries nest one call each
                    // before this frame's progress step runs.
                    ActMerging(true);
                }

                // The first call from the merge handler passes false and takes no step; later
                // calls take one step each.
                if (update_main_proccess)
                {
                    this.main_progress.PerformStep();
                    // Float division avoids integer truncation to 0, e.g. Value 3, Maximum 8 gives
                    // 37.5, cast to 37.
                    int mainVal = (int)(((float)this.main_progress.Value / (float)this.main_progress.Maximum) * 100.0);
                    label_main_process.Text = $"Main progress ({mainVal}%):";
                }
            }
            else
            {
                //Завершение процесса
                HideDownloadersInfo();
                //Переименовать все файлы
                RenameDowloadedFiles(Environment.CurrentDirectory);
                label_action.Text = "Download complete";

                // Removed only here, after all entries and renames are done.
                if (File.Exists(this.flag_path))
                {
                    File.Delete(this.flag_path);
                }

                ProcessStartInfo process_info = new ProcessStartInfo();
                // A bare file name, resolved against the working directory.
                process_info.FileName = $"{UpdateAction.ProjectName}.exe";

                Process process = new Process();
                process.StartInfo = process_info;
                process.Start();

                this.Close();

            }
        }
        /// <summary>
        /// Returns as soon as the download is started; the chain continues only through
        /// Wc_DownloadFileCompleted. If starting throws, the error is shown and ActMerging is not
        /// called again from here.
        /// </summary>
        private void FileDownload(string url, string path)
        {
            // Started after ActMerging's Reset, so the speed shown is measured from this
            // download's start.
            sw.Start();

            using (WebClient wc = new WebClient())
            {
                wc.DownloadProgressChanged += new DownloadProgressChangedEventHandler(wc_DownloadProgressChanged);
                wc.DownloadFileCompleted += new AsyncCompletedEventHandler(Wc_DownloadFileCompleted);

                try
                {
                    wc.DownloadFileAsync(new Uri(url), path);
                }
                catch (Exception ex)
                {
                    string msg = $"Error in download start :" + ex.Message;

                    LogWriter.Write(msg);
                    MessageBox.Show(msg);

                    this.ControlBox = true;
                }
            }
        }
        private void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // Bytes are divided by 1024 twice for megabytes, e.g. 3,145,728 bytes shows 3.00.
            label_downloading_progress.Text = $"Downloading ({(e.BytesReceived / 1024.0 / 1024.0 ): 0.00}" + $" Mb's / {(e.TotalBytesToReceive / 1024.0 / 1024.0): 0.00} Mb's)";
            // Kilobytes per second since sw started, e.g. 512,000 bytes after 2 s shows 250.00.
            label_downloading_progress_desc.Text = $"{(e.BytesReceived / 1024.0 / sw.Elapsed.TotalSeconds): 0.00} kb/s";
            sub_progress.Value = e.ProgressPercentage;
            label_sub_process.Text = $"Progress ({e.ProgressPercentage}%):";
        }
        private void Wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // On error the chain ends here: later entries stay unprocessed, no rename happens and
            // the flag file remains.
            if (e.Error == null)
                ActMerging(true);
            else
            {
                this.label_action.Text = "Error while downloading the File: " + e.Error.Message;
                LogWriter.Write(label_action.Text);
                this.ControlBox = true;
            }     
        }
        private void HideDownloadersInfo()
        {
            label_main_process.Visible = false;
            main_progress.Visible = false;
            label_sub_process.Visible = false;
            sub_progress.Visible = false;

            edit_path.Visible = false;

            label_downloading_progress_desc.Visible = false;
            label_downloading_progress.Visible = false;
            this.main_sw_timer.Stop();
            this.timer_elapsed.Stop();
        }

        private void timer_elapsed_Tick(object sender, EventArgs e)
        {
            // The mm component holds only 0–59, so a run of 1:05:30 shows 05:30.
            this.label_timer.Text = main_sw_timer.Elapsed.ToString(@"mm\:ss");
        }

        /// <summary>
        /// Files in a directory are handled before its subdirectories are visited recursively.
        /// </summary>
        private void RenameDowloadedFiles(string path) //Чтобы исправить исключение с dll-файлами
        {
            foreach (string p in Directory.EnumerateFiles(path))
            {
                if (Path.GetExtension(p) == ".upd")
                {
                    // Strips the four-character ".upd", e.g. "lib\a.dll.upd" becomes "lib\a.dll".
                    string source_name = p.Remove(p.Length - 4, 4);

                    if (File.Exists(source_name))
                    {
                        try
                        {
                            // If the old file can't be deleted, for example because it is in use,
                            // it is moved aside to ".old". If that move also fails, this file is
                            // skipped and its .upd copy stays.
                            File.Delete(source_name);
                        }
                        catch (Exception ex1)
                        {
                            try
                            {
                                File.Move(source_name, source_name + ".old");
                            }
                            catch (Exception ex2)
                            {
                                string msg = $"#1. Error while renaming old file\r\n({source_name})\r\nexception: {ex2.Message}";
                                LogWriter.Write(msg);
                                MessageBox.Show(msg);

                                continue;
                            }

                            // Reached only after the move to ".old" succeeded; the original delete
                            // error is still reported.
                            string msg2 = $"#1. Error while deleting old file\r\n({source_name})\r\nexception: {ex1.Message}";
                            LogWriter.Write(msg2);
                            MessageBox.Show(msg2);
                        }                  
                    }

                    try
                    {
                        // Rename failures are shown, and the loop goes on to the next file.
                        File.Move(p, source_name);
                    }
                    catch (Exception ex)
                    {
                        string msg = $"#2. Error while renaming new file\r\n({p} - .upd)\r\nexception: {ex.Message}";
                        LogWriter.Write(msg);
                        MessageBox.Show(msg);
                    }
                }
            }

            foreach (string dirs in Directory.EnumerateDirectories(path))
            {
                RenameDowloadedFiles(dirs);
            }
        }

    }
}

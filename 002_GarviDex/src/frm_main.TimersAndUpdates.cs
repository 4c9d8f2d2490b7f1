using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Owin.Hosting;
using GarviDex.Persistents.WelvobexHub;
using GarviDex.Models;
using GarviDex.Models.WelvobexHub;
using GarviDex.Models.ScaleSync;
using GarviDex.Global;
using GarviDex.Models.SYS;
using GarviDex.Persistents.DbUpdater;
using GarviDex.Persistents.Updates;
using GarviDex.Persistents.Promo;
using Microsoft.AspNet.SignalR;
using Newtonsoft.Json;
using Settings = GarviDex.Global.Settings;

namespace GarviDex
{
    public partial class frm_main : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Drops registers whose last contact is older than TCPConnExpirTimer. Example: with a 30
        /// second timer, a register last seen 31 seconds ago is removed.
        /// </summary>
        private bool DeleteExpiredConnections()
        {
            try
            {
                // The grid is unbound while entries are removed and rebound to the live collection
                // afterwards.
                grid_connected_cashes.DataSource = null;

                // ConnectedCashes is removed from while being enumerated. This relies on its
                // TryRemove and enumeration tolerating that, as a concurrent dictionary does.
                foreach (KeyValuePair<Int64, TCPOperatingCashConnected> item in Settings.Server.ConnectedCashes.Where(kvp => kvp.Value.last_update.AddSeconds(GarviDex.Properties.Settings.Default.TCPConnExpirTimer.TotalSeconds) < DateTime.Now))
                {
                    TCPOperatingCashConnected b;
                    Settings.Server.ConnectedCashes.TryRemove(item.Key, out b);
                }

                grid_connected_cashes.DataSource = Settings.Server.ConnectedCashes.Values;

                return true;
            }
            catch (Exception ex)
            {
                AddMessage("Ошибка получения подключенных ТСР кас: " + ex.Message);
                return false;
            }
        }

        internal void AddSyncErrorMessage(int _error_no, string _error_description)
        {
            Action action = () =>
            {
                // An error during a run is kept in sync_info, so the finish reports HasError.
                sync_info = new TcpSyncResult()
                {
                    state = TcpSyncState.HasError,
                    last_sync_timestamp_str = DateTime.Now.ToString(),
                };
                AddErrorMessage(_error_no, _error_description);
            };

            if (InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }

        internal void AddErrorMessage(int _error_no, string _error_description)
        {      
            var msg = _error_description;
            // Error codes of 0 or less pass the description through unchanged; positive codes wrap
            // it in an Error.
            if(_error_no > 0)
            {
                msg = new Error(_error_no, _error_description).ToString();
            }

            Action action = () =>
            {
                AddMessage(msg);
            };

            if (InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }
        internal void AddMessage(string _message)
        {
            Action action = () =>
            {
                // The log keeps the last LogCount messages, oldest first.
                CheckLogCount();
                MemoMessages.Enqueue(string.Format("{0}: {1}", DateTime.Now, _message));
                edit_memo_msg.Text = string.Join(Environment.NewLine, MemoMessages);
            };

            if (InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }
        private void CheckLogCount()
        {
            // Keeps the log queue at LogCount entries by dropping the oldest before a new one is
            // added. With LogCount 0 this still removes one entry only when the queue is not
            // empty.
            if(MemoMessages.Count >= Settings.Setting.synchronization.LogCount)
            {
                MemoMessages.Dequeue();
            }
        }
        private void btn_sync_setting_Click(object sender, EventArgs e)
        {
            SettingsSelect();
        }
        private void SettingsSelect()
        {
            Forms.frm_setting_select setting_select = new Forms.frm_setting_select();
            setting_select.ShowDialog();

            if (setting_select.id == 1)
            {
                Form app_settings = new Forms.frm_app_setting();
                app_settings.ShowDialog();

                if (app_settings.DialogResult == DialogResult.OK)
                {
                    RefreshAppSettLabels();

                    StopSignalRServer();
                    StartSignalRServer();

                    // After the application settings change, the SignalR server is restarted and
                    // the expiry timer is set to run every 500 ms.
                    timer_expired_tcp_conn.Interval = 500;
                    timer_expired_tcp_conn.Enabled = true;
                }
            }
            else if (setting_select.id == 2)
            {
                Forms.frm_connection_settings set = new Forms.frm_connection_settings();
                if (set.ShowDialog() == DialogResult.OK)
                {
                    // refresh settings!
                    
                    frm_main_Load(null, null);
                }
            }
            else if(setting_select.id == 3)
            {
                Forms.frm_backup_settings set = new Forms.frm_backup_settings();
                if (set.ShowDialog() == DialogResult.OK)
                {
                    InitializeBackupTimer();
                }
            }
            else if(setting_select.id == 4)
            {
                Forms.frm_about f = new Forms.frm_about(this);
            }
        }
        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Show();
                this.WindowState = FormWindowState.Normal;
                this.ShowInTaskbar = true;
            }
            var a = e.Button;
        }
        private void menu_conn_sett_Click(object sender, EventArgs e)
        {
            SettingsSelect();
        }
        private void menu_show_form_Click(object sender, EventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
            this.ShowInTaskbar = true;
        }
        private void menu_exit_Click(object sender, EventArgs e)
        {
            minimizing = false;
            frm_main_FormClosing(this, new FormClosingEventArgs(CloseReason.ApplicationExitCall, false));
        }
        /// <summary>
        /// While minimizing is true, closing only hides the form to the tray. menu_exit clears the
        /// flag first so the confirmation and real exit run.
        /// </summary>
        private void frm_main_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (minimizing)
            {
                e.Cancel = true;
                this.WindowState = FormWindowState.Minimized;
                this.ShowInTaskbar = false;

                tray_icon.Visible = true;
                this.Hide();
            }
            else
            {
                DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("Закрыть прогрмму SignalR-server?","Внимание",MessageBoxButtons.YesNo);
                if (result == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }

                // The tray icon is hidden and disposed before exit so it does not stay in the
                // notification area.
                tray_icon.Visible = false;
                tray_icon.Icon = null; 
                tray_icon.Dispose();
                Application.ExitThread();
            }
        }

        private void set_next_sync_interval_timer_label()
        {
            // last_sync holds the time of the next sync, so this value is negative before it is
            // reached. The "hh" format shows its magnitude and wraps past 24 hours.
            label_next_sync_timer_interval_showing.Text = "Осталось " + (DateTime.Now - last_sync).ToString("hh\\:mm\\:ss");
        }

        private void start_income_timer()
        {
            // last_sync is set to now plus the interval, which is the moment the next sync is due.
            last_sync = DateTime.Now.Add(edit_timespan_sync_interval.TimeSpan);
            timer_next_sync_interval_showing.Enabled = true;
            timer_next_sync_interval_showing.Start();

            set_next_sync_interval_timer_label();

            timer_sync_interval.Enabled = true;
            timer_sync_interval.Start();

        }

        private void clear_next_sync_label()
        {
            label_next_sync_timer_interval_showing.Text = "##:##:##";
        }
        private void stop_sync_timer()
        {
            timer_sync_interval.Stop();
            timer_sync_interval.Enabled = false;

            clear_next_sync_label();

            timer_next_sync_interval_showing.Stop();
            timer_next_sync_interval_showing.Enabled = false;
            
        }

        private void toggle_switch_auto_sync_Toggled(object sender, EventArgs e)
        {
            edit_timespan_sync_interval.Enabled = toggle_switch_auto_sync.IsOn;

            Settings.Setting.synchronization.AutoSync = toggle_switch_auto_sync.IsOn;
            IOwithEncrypt<SyncSettingModel>.Write(Settings.Setting.synchronization, Settings.Setting.path_synchronization);

            if (toggle_switch_auto_sync.IsOn)
            {
                start_income_timer();
            }
            else
            {
                stop_sync_timer();
            }
        }

        private void edit_timespan_sync_interval_EditValueChanged(object sender, EventArgs e)
        {
            // The cast to int limits the interval to about 24.8 days of milliseconds. A zero
            // interval is not applied, since Timer.Interval would throw.
            var interval = (int)edit_timespan_sync_interval.TimeSpan.TotalMilliseconds;
            if (interval <= 0)
            {
                return;
            }
            timer_sync_interval.Interval = interval;
            Settings.Setting.synchronization.SyncInterval = timer_sync_interval.Interval;
            IOwithEncrypt<SyncSettingModel>.Write(Settings.Setting.synchronization, Settings.Setting.path_synchronization);
        }

        // синхронизация
        public void Sync()
        {
            Action action = () =>
            {
                SyncIncome();
            };

            if (InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }

#if REPEAT_NOT_BUILT // SyncIncome_AfterSyncing stands whole in frm_main.SessionAndSync.cs; that copy is built
        private void SyncIncome_AfterSyncing()
        {
            Action action = () =>
            {

            };

            if (InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }
#endif

        private void btn_sync_Click(object sender, EventArgs e)
        {
            Sync();
        }

        private void timer_sync_interval_Tick(object sender, EventArgs e)
        {
            Sync();
            tray_icon.ShowBalloonTip(1000, "Синхронизация", String.Format("Данные синхронизированы в {0}", DateTime.Now), ToolTipIcon.Info);

            // scale sync
            ScaleSync();
        }

        private void timer_next_sync_interval_showing_Tick(object sender, EventArgs e)
        {
            set_next_sync_interval_timer_label();
        }

        // updates
        private void tabControl_Selected(object sender, DevExpress.XtraTab.TabPageEventArgs e)
        {
            // Opening the updates tab stops the automatic check and aborts a running check so it
            // does not change the grid being viewed. Leaving the tab starts periodic checks again.
            if (e.Page.Name == tab_updating.Name)
            {
                timer_check_updates.Stop();
                timer_check_updates.Enabled = false;
                if(checkUpdThread != null)
                {
                    checkUpdThread.Abort();
                    if (isCheckingUpdates)
                    {
                        btn_check_updates.Enabled = true;
                        view_updates.HideLoadingPanel();
                    }
                }
                isCheckingUpdates = false;
            }
            else
            {
                timer_check_updates.Enabled = true;
                timer_check_updates.Enabled = true;
                timer_check_updates.Start();
            }
        }
        private void timer_check_updates_Tick(object sender, EventArgs e)
        {
            StartUpdateCheckingThread();
        }

        private void btn_check_updates_Click(object sender, EventArgs e)
        {   
            StartUpdateCheckingThread();
        }
        /// <summary>
        /// A new check only starts when no database update, application update or other check is
        /// running. isCheckingUpdates is set before the thread starts, so a timer tick and a button
        /// click cannot start two checks.
        /// </summary>
        private void StartUpdateCheckingThread()
        {
            var dbUpdatePersist = new PersistentDb();
            if (!dbUpdatePersist.GetIsDbUpdating() && !isUpdating && !isCheckingUpdates)
            {
                // чекинг
                CheckUpdatesPersistent checker = new CheckUpdatesPersistent(Settings.Server.ConnectedCashes.Values);

                checker.OnError += new CheckUpdatesPersistent.OnErrorContainer(AddErrorMessage);
                checker.OnFinish += new CheckUpdatesPersistent.FinishContainer(CheckUpdPersistent_AfterChecking);

                timer_check_updates.Stop();
                timer_check_updates.Enabled = false;
                isCheckingUpdates = true;
                btn_check_updates.Enabled = false;

                grid_updates.DataSource = null;
                view_updates.ShowLoadingPanel();

                // Any earlier check thread is aborted before being replaced, so at most one
                // checker thread exists.
                if (checkUpdThread != null)
                {
                    checkUpdThread.Abort();
                    checkUpdThread = null;
                }
                checkUpdThread = new Thread(new ThreadStart(checker.CheckUpdates))  
                {
                    IsBackground = true
                };
                checkUpdThread.Start();
            }
        }
        private void CheckUpdPersistent_AfterChecking(List<UpdateGrid> eUpdateList_)
        {
            Action action = () =>
            {
                // Undoes what StartUpdateCheckingThread set while the check ran and shows the list.
                UpdateListMain = eUpdateList_ ?? new List<UpdateGrid>();
                view_updates.HideLoadingPanel();
                grid_updates.DataSource = UpdateListMain;
                grid_updates.RefreshDataSource();
                btn_update_all.Visible = UpdateListMain.Exists(u => u.status != Models.SYS.UpdateStatus.Ok);
                btn_check_updates.Enabled = true;
                isCheckingUpdates = false;
                if (tabControl.SelectedTabPage != tab_updating)
                {
                    timer_check_updates.Enabled = true;
                    timer_check_updates.Start();
                }
            };

            if (InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }

        private void btn_update_all_Click(object sender, EventArgs e)
        {
            UpdProcess();
        }
        /// <summary>
        /// Guard order: backup, update check and promo cancelling each block the update, because
        /// these jobs share the database or update list. The update check timer is then stopped so
        /// no new check starts during the update.
        /// </summary>
        private void UpdProcess()
        {
            if (is_backup_process)
            {
                AddMessage("Идет процесс создания резервной копии!");
                return;
            }
            if (isCheckingUpdates)
            {
                AddMessage("Идет проверка обновлений!");
                return;
            }
            if (isCancelingPromo)
            {
                AddMessage("Идет процесс отмены промо бонусов счетов!");
                return;
            }

            timer_check_updates.Stop();
            timer_check_updates.Enabled = false;

            btn_check_updates.Enabled = false;
            btn_update_all.Enabled = false;

            // check for business logic
            if (!StartCheckingPosToLock()) // если появились новые кассы - блокируем операционным и выходим из окна обновлений
            {
                btn_check_updates.Enabled = true;
                btn_update_all.Enabled = true;
                return;
            }
            // остановим синхронизацию
            if (!StopSyncProcess())
            {
                AddMessage("Ошибка отключения автоматической синхронизации. Обновление программ не возможно.");
                return;
            }

            // процесс обновления
            this.isUpdating = true;

            UpdateAppPersistent upd_app = new UpdateAppPersistent(UpdateListMain);

            UpdatesPersistent UpdPersist = new UpdatesPersistent(UpdateListMain);
            UpdPersist.OnError += new UpdatesPersistent.OnErrorContainer(AddErrorMessage);
            UpdPersist.OnFinish += new UpdatesPersistent.OnFinishContainer(UpdPersistent_AfterChecking);

            if (updateThread != null)
            {
                updateThread.Abort();
                updateThread = null;
            }
            updateThread = new Thread(new ThreadStart(UpdPersist.UpdateDb)) { IsBackground = true };

            // When the application itself has an update, TryUpdateApp runs and the database thread
            // is not started. The update list file is deleted only on the database path.
            if (upd_app.CheckUpdateApp())
            {
                upd_app.TryUpdateApp();
                // Still running here means the updater could not be had or started: report it and give the buttons back.
                if (upd_app.ErrorNo > 0)
                {
                    AddErrorMessage(upd_app.ErrorNo, upd_app.ErrorDescription);
                    isUpdating = false;
                    RestoreSyncProcess();
                    btn_check_updates.Enabled = btn_update_all.Enabled = true;
                }
            }
            else
            {
                if (File.Exists(UpdateListPath))
                {
                    File.Delete(UpdateListPath);
                }
                updateThread.Start();
            }

        }
        private void UpdPersistent_AfterChecking()
        {
            // START SYNCHRONIZAX
            RestoreSyncProcess();

            Action action = () => 
            {
                grid_updates.RefreshDataSource();
                isUpdating = false;
                SettingsInitialization();
            };
            if (InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }

            // The 9 second pause and the five sends 3 seconds apart give registers time to
            // reconnect after the database update. The command is repeated so a register that
            // missed one send still gets it.
            System.Threading.Thread.Sleep(9000);
            // 5 попыток обновить кассу даже если произошел сбой в процессе обновления
            for (int i = 0; i < 5; i++)
            {
                SendingProcess(i == 4);
                System.Threading.Thread.Sleep(3000);
            }    
        }
        
        /// <summary>
        /// Returns false when a register update is pending and any connected register is not in
        /// OperatingLock. It reports their serials and IPs under error 5004, so the update only
        /// goes ahead once every register is locked.
        /// </summary>
        private bool StartCheckingPosToLock()
        {
            // Only the first Pos or SelfPos entry is checked. If it is Ok, the lock check is
            // skipped even when another register entry is not Ok.
            var a = UpdateListMain.Find(u => u.project == UpdateProject.Pos || u.project == UpdateProject.SelfPos);
            if(a == null)
            {
                return true;
            }
            if (a.status == UpdateStatus.Ok)
            {
                return true;
            }
            
            List<TCPOperatingCashConnected> allPos = new List<TCPOperatingCashConnected>(GarviDex.Global.Settings.Server.ConnectedCashes.Values);
            List<TCPOperatingCashConnected> freezePos = allPos.FindAll(x => x.status != Status.OperatingLock);
            if(freezePos?.Count > 0)
            {
                List<string> _ids = new List<string>();
                freezePos.ForEach(f =>
                {
                    _ids.Add(f.CheckNumberOrder.cash_serial + " (" + f.ip + ")");
                });
                AddErrorMessage(5004, String.Join(",", _ids.ToArray()));
                return false;
            }
            return true;
        }
        private bool StopSyncProcess()
        {
            toggle_switch_auto_sync.Enabled = false;
            btn_sync_setting.Enabled = false;
            btn_sync.Enabled = false;
            if (toggle_switch_auto_sync.IsOn)
            {
                // call stop
                try
                {
                    File.WriteAllText(sync_state_path, "");
                    toggle_switch_auto_sync.Toggle();

                    if (Sync_IsRunning)
                    {
                        AddMessage("Ожидайте пока автоматическая синхронизация завершится.");
                    }

                    // ожидание остановки процесса синхронизации
                    while (Sync_IsRunning)
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }                   

                    session_life_timer.Stop();
                    session_life_timer.Enabled = false;
                    // The session ID is cleared and the session timer stopped so no session from
                    // before the update stays in use.
                    Settings.Session.ID = "";
                    return true;
                }
                catch (Exception ex)
                {
                    AddErrorMessage(3000, "Ошибка отключения автоматической синхронизации! " + ex.Message);
                    toggle_switch_auto_sync.Enabled = true;
                    btn_sync_setting.Enabled = true;
                    btn_sync.Enabled = true;
                    return false;
                }
            }
            else
            {
                return true;
            }
        }
        private void RestoreSyncProcess()
        {
            
            // Auto sync is turned back on only when the marker file exists and the switch is
            // currently off.
            if (File.Exists(sync_state_path) && !toggle_switch_auto_sync.IsOn)
            {
                Action action = () =>
                {
                    // The marker file written by StopSyncProcess: auto sync was on before the update.
                    File.Delete(sync_state_path);
                    toggle_switch_auto_sync.IsOn = true;
                };
                if (InvokeRequired)
                {
                    this.Invoke(action);
                }
                else
                {
                    action();
                }
            }
            Action action2 = () =>
            {
                toggle_switch_auto_sync.Enabled = true;
                btn_sync_setting.Enabled = true;
                btn_sync.Enabled = true;
            };
            if (InvokeRequired)
            {
                this.Invoke(action2);
            }
            else
            {
                action2();
            }
        }
        /// <summary>
        /// Registers whose old_ver is 0.5.1 or lower get the legacy "command" call; newer ones get
        /// "getCommand" with a ServerStatusModel. The first such register found makes the whole
        /// broadcast use the legacy form. The register entries are marked Ok after the last send.
        /// </summary>
        private void SendingProcess(bool last_send)
        {
            bool need_update = false;
            bool old = false;
            foreach (var item in UpdateListMain)
            {
                if(item.project == UpdateProject.Pos || item.project == UpdateProject.SelfPos)
                {
                    if (item.status != UpdateStatus.Ok)
                    {
                        need_update = true;
                        Version v1 = new Version(item.old_ver);
                        Version v2 = new Version(0, 5, 1);
                        // Example: old_ver "0.5.1" or "0.4.9" selects the legacy call; "0.5.2"
                        // does not. new Version throws on a string it cannot parse.
                        if(v1 <= v2)
                        {
                            old = true;
                            break;
                        }
                    }
                }
            }
            if (need_update)
            {
                if (old)
                {
                    Send_Old_Command(Command.BeginUpdate);
                }
                else
                {
                    SendCommand(new ServerStatusModel() { command = Command.BeginUpdate });
                }

                foreach (var item in UpdateListMain)
                {
                    if (item.project == UpdateProject.Pos || item.project == UpdateProject.SelfPos)
                    {
                        if (item.status != UpdateStatus.Ok && last_send)
                        {
                            item.status = UpdateStatus.Ok;
                        }
                    }
                }
            }
        }

        private void SendCommand(ServerStatusModel _server_status)
        {
            // Broadcast failures are swallowed so a hub that is not running does not stop the
            // caller.
            try
            {
                IHubContext hubContext = GlobalHost.ConnectionManager.GetHubContext<Persistents.WelvobexHub.WelvobexHub>();
                hubContext.Clients.All.getCommand(_server_status);
            }
            catch (Exception)
            {
            }
        }

        private void Send_Old_Command(Command _commnad)
        {
            try
            {
                IHubContext hubContext = GlobalHost.ConnectionManager.GetHubContext<Persistents.WelvobexHub.WelvobexHub>();
                hubContext.Clients.All.command(_commnad);
            }
            catch (Exception)
            {
            }
        }

        private void btn_pos_block2_Click(object sender, EventArgs e)
        {
            SendCommand(new ServerStatusModel() { command = Command.LockGUI });
        }

        private void btn_pos_unlock2_Click(object sender, EventArgs e)
        {
            SendCommand(new ServerStatusModel() { command = Command.UnLockGUI });
        }

        // по обработке скидок и бонусов
        private void CancelPromo()
        {
            // Only one promo cancellation runs at a time. The flag is cleared by
            // PromoProcess_OnFinish, which runs on the worker's thread.
            if (isCancelingPromo)
            {
                return;
            }

            PromoProcessPersistent promoProcess = new PromoProcessPersistent();

            promoProcess.OnError += new PromoProcessPersistent.OnErrorContainer(AddErrorMessage);
            promoProcess.OnFinish += new PromoProcessPersistent.OnFinishContainer(PromoProcess_OnFinish);

            if(promoBonusThread != null)
            {
                promoBonusThread.Abort();
                promoBonusThread = null;
            }
            promoBonusThread = new Thread(new ThreadStart(promoProcess.TryFinishPromoWaitings)) { IsBackground = true };
            promoBonusThread.Start();

            // The flag is set after the thread starts, so a very fast finish could be overwritten
            // and the flag left true.
            isCancelingPromo = true;
        }
        private void PromoProcess_OnFinish()
        {
            isCancelingPromo = false;
        }

        private void timer_cancel_queue_cheques_Tick(object sender, EventArgs e)
        {
            // Promo cancellation needs database version 102 or newer.
            if (current_db_ver < 102) { return; }
            CancelPromo();
        }


        // torg 112
        private void DeletScaleSettFromFile(long _id = 0)
        {
            try
            {
                string pathFile = Properties.Settings.Default.Files_ScaleSett;
                // GetScaleSettData returns null when the file is missing or fails to parse. Here
                // that raises an exception, which the catch below shows as a message.
                ScaleSyncSettArr settArr = GetScaleSettData();
                ScaleSyncSett sett = settArr.data.Find(x => x.id == _id);
                if (sett != null)
                {
                    settArr.data.Remove(sett);

                    string jsonString = JsonConvert.SerializeObject(settArr);
                    File.WriteAllText(pathFile, jsonString, Encoding.UTF8);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Deleting scale setts error: " + ex.Message);
            }
        }

        // torg 112
        private ScaleSyncSettArr GetScaleSettData()
        {
            try
            {
                string pathFile = Properties.Settings.Default.Files_ScaleSett;
                if (File.Exists(pathFile))
                {
                    // The file is read as UTF-8 without a BOM requirement. The write above uses
                    // Encoding.UTF8, which adds a BOM, and this reader still accepts it.
                    UTF8Encoding encoding = new UTF8Encoding(false);
                    string jsonString = File.ReadAllText(pathFile, encoding);
                    return JsonConvert.DeserializeObject<ScaleSyncSettArr>(jsonString);
                }
                return null;
            }
            catch (Exception ex)
            {
                AddMessage("Getting scale setts error: " + ex.Message);
                return null;
            }
        }
    }
}

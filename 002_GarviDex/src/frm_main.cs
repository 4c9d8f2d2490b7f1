using DevExpress.XtraSplashScreen;
using FirebirdSql.Data.FirebirdClient;
using Microsoft.Owin.Hosting;
using Newtonsoft.Json;
using GarviDex.Global;
using GarviDex.Global.Settings;
using GarviDex.Models;
using GarviDex.Models.SYS;
using GarviDex.Persistents;
using GarviDex.Persistents.DB;
using GarviDex.Persistents.WelvobexHub;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Management;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GarviDex
{
    public partial class frm_main : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Fields below are shared between the UI thread and worker threads. Only values set
        /// through Invoke, such as desk_status_error, are written back on the UI thread.
        /// </summary>
        bool minimizing = true;
        bool is_backup_process = false;
        Queue<string> MemoMessages;
        Thread syncThread;
        public bool Sync_IsRunning { get; private set; }
        public TcpSyncResult sync_info { get; private set; }
        DateTime last_sync;
        string sync_state_path = Environment.CurrentDirectory + @"\sync_state.json";
        Thread checkUpdThread;
        Thread updateThread;

        bool isCheckingUpdates;
        bool isUpdating;
        List<UpdateGrid> UpdateListMain;
        string UpdateListPath = Environment.CurrentDirectory + @"\upd.json";

        readonly string app_name = Assembly.GetExecutingAssembly().GetName().Name;
        Thread promoBonusThread;
        bool isCancelingPromo;
        int current_db_ver;
        System.Windows.Forms.Timer initDb_ReTry_timer;
        int initDb_ReTry_countdown;
        /// <summary>
        /// Seconds between database connection retries. Each retry timer tick takes one off the
        /// countdown, so 15 gives one attempt about every 15 seconds.
        /// </summary>
        readonly int initDb_ReTry_inerval = 15;
        Thread deskCheckThread;
        public int desk_status_error { get; private set; }
        public bool first_desk_checked { get; set; }
        /// <summary>
        /// The form is built before any settings or database work. Loading starts in frm_main_Load,
        /// not here.
        /// </summary>
        public frm_main()
        {
            this.InitializeComponent();

            UpdateListMain = new List<UpdateGrid>();

            MemoMessages = new Queue<string>();

            sync_info = new TcpSyncResult();

            base.BringToFront();

            // The serial number is decrypted in the background so the constructor does not block,
            // and the returned SN_Model is discarded here.
            _ = Task.Run((Func<SN_Model>)Base.Security.SN.DecryptSN);
        }

        /// <summary>
        /// Startup order: sync settings, then any pending update, then the database, the hub and
        /// the API. The database step is skipped entirely while an update result reports a failure.
        /// </summary>
        private void frm_main_Load(object sender, EventArgs e)
        {
            Assembly thisExe = Assembly.GetExecutingAssembly();

            Text = app_name + "   v" + thisExe.GetName().Version.ToString(3);

            // A settings failure is shown as error 3000 but does not stop loading. The update
            // check and database start still run.
            try
            {
                this.InitializeBySyncSett();
            }
            catch (Exception ex)
            {
                var err = ex.Message;
                MessageBox.Show(new Error(3000, err).ToString());
            }

            // CheckIsUpdating returns true only when the update list holds a failed "Result.txt"
            // entry. In that case neither the database, the hub nor the retry timer is started.
            if (!CheckIsUpdating())
            {
                if (!InitializeBridge())
                {
                    // The retry timer is created only when the first attempt fails. The label
                    // shows the seconds left before the next try, starting at 15.
                    initDb_ReTry_countdown = initDb_ReTry_inerval;
                    label_initDb_retry_info.Text = string.Format("Создание базы данных может занять несколько минут\nПопытка подключения #{0}", initDb_ReTry_countdown);
                    label_initDb_retry_info.Visible = true;
                    label_no_db_connection.Visible = true;

                    // This is a Windows Forms timer, so ticks run on the UI thread and may touch
                    // labels directly. It ticks once a second to drive the countdown.
                    initDb_ReTry_timer = new System.Windows.Forms.Timer
                    {
                        Interval = 1000,
                        Enabled = true
                    };

                    initDb_ReTry_timer.Tick += InitDb_ReTry_Tick;
                }
            }
        }

        /// <summary>
        /// Counts down one second per tick. At zero it retries, so with an interval of 15 the
        /// labels read 15, 14 … 0 and then an attempt is made.
        /// </summary>
        private void InitDb_ReTry_Tick(object sender, EventArgs e)
        {
            if (initDb_ReTry_countdown == 0)
            {
                // The retry calls InitMain, not InitializeBridge. The hub was already started on
                // the first attempt and is not started again.
                if (InitMain())
                {
                    // After a successful retry the timer is stopped and disposed. It is never
                    // restarted, so later database loss is not retried here.
                    initDb_ReTry_timer.Stop();
                    initDb_ReTry_timer.Enabled = false;

                    initDb_ReTry_timer.Dispose();

                    label_initDb_retry_info.Visible = false;
                    label_no_db_connection.Visible = false;

                    return;
                }

                // A failed attempt resets the countdown for another full interval. Retries go on
                // without limit.
                initDb_ReTry_countdown = initDb_ReTry_inerval;
                label_initDb_retry_info.Text = string.Format("Создание базы данных может занять несколько минут\nПопытка подключения #{0}", initDb_ReTry_countdown);
            }
            else
            {
                label_initDb_retry_info.Text = string.Format("Создание базы данных может занять несколько минут\nПопытка подключения #{0}", --initDb_ReTry_countdown);
            }
        }

        private void InitializeBySyncSett()
        {
            // GetConnection() is dereferenced without a null check here. A missing connection
            // setting throws, which frm_main_Load reports as error 3000.
            status_label_sync_in_conn_info.Text = Setting.GetConnection().api.base_url + @"/" + Setting.GetConnection().api._login + @"/" + Setting.GetConnection().api.user_name;
            status_label_sync_out_conn_info.Text = Setting.GetConnection().local_db.data_source + @":" + Setting.GetConnection().local_db.database;

            // If the sync settings file is absent or unreadable, defaults are taken from the
            // controls' designer values and written back. Later starts then read the same values.
            Setting.synchronization = IOwithEncrypt<SyncSettingModel>.Read(Setting.path_synchronization, false);
            if (Setting.synchronization == null)
            {
                Setting.synchronization = new SyncSettingModel()
                {
                    AutoSync = toggle_switch_auto_sync.IsOn,
                    SyncInterval = (int)edit_timespan_sync_interval.TimeSpan.TotalMilliseconds
                };

                IOwithEncrypt<SyncSettingModel>.Write(Setting.synchronization, Setting.path_synchronization);
            }

            toggle_switch_auto_sync.IsOn = Setting.synchronization.AutoSync;

            edit_timespan_sync_interval.TimeSpan = TimeSpan.FromMilliseconds(Setting.synchronization.SyncInterval);
            edit_timespan_sync_interval.Enabled = toggle_switch_auto_sync.IsOn;

            // The interval is cast from TimeSpan milliseconds to int. A Windows Forms timer needs
            // a value above zero, so a zero span would throw here.
            timer_sync_interval.Interval = (int)edit_timespan_sync_interval.TimeSpan.TotalMilliseconds;

            label_log_count.Text = @"Количество логов: " + Setting.synchronization.LogCount.ToString();

            this.InitializeBackupTimer();
        }

        /// <summary>
        /// The update list file is read once and then deleted, whether or not it held entries. A
        /// failed update is therefore reported only on the first start after it.
        /// </summary>
        private bool CheckIsUpdating()
        {
            bool exit = false;
            if (File.Exists(UpdateListPath))
            {
                // The file is expected to hold a JSON array of UpdateGrid. Invalid JSON throws out
                // of frm_main_Load.
                UpdateGrid[] upd_list = JsonConvert.DeserializeObject<UpdateGrid[]>(File.ReadAllText(UpdateListPath));
                if (upd_list.NotNullAndHasLength() == true)
                {
                    UpdateListMain = new List<UpdateGrid>(upd_list);

                    var upd_result = UpdateListMain.Find(x => x.name == "Result.txt");
                    if (upd_result != null && upd_result.status != Models.SYS.UpdateStatus.Ok)
                        exit = true;

                    grid_updates.BeginUpdate();
                    grid_updates.DataSource = upd_list;
                    grid_updates.EndUpdate();
                    tabControl.SelectedTabPage = tab_updating;

                    // The update process continues using the restored list before the database is
                    // touched.
                    UpdProcess();
                }

                File.Delete(UpdateListPath);
            }
            else
            {
                // Periodic update checks every 10 seconds run only when no update list was found
                // at start.
                timer_check_updates.Interval = 10000;
                timer_check_updates.Enabled = true;
                timer_check_updates.Start();
            }
            return exit;
        }

        /// <summary>
        /// The hub is started even when database init fails, so tills can connect while the
        /// database is still being created.
        /// </summary>
        private bool InitializeBridge()
        {
            bool res = InitMain();

            StartSignalRServer();

            // Expired till connections are purged every 500 ms from this point on.
            timer_expired_tcp_conn.Interval = 500;
            timer_expired_tcp_conn.Enabled = true;

            return res;
        }

        /// <summary>
        /// Steps run in order and stop at the first database error: version, server settings,
        /// Firebird version, cash record. The TCP labels are filled only after server settings have
        /// loaded.
        /// </summary>
        private bool InitDbInfo()
        {
            LocalDbPersistent localDb = new LocalDbPersistent();

            //DB version
            current_db_ver = localDb.GetLocalDbCurrentVersion();
            label_db_ver.Text = "БД версия " + IntOpr.ToVerStr(current_db_ver);
            if (localDb.ErrorNo > 0)
            {
                AddErrorMessage(localDb.ErrorNo, localDb.ErrorDescription);
                return false;
            }
            else
            {
                // 133 is the only database version this build matches. A mismatch in either
                // direction is logged but does not fail init.
                if (current_db_ver != 133)
                {
                    // A database newer than 133 means the program is older than the database.
                    if (current_db_ver > 133)
                        AddErrorMessage(3002, app_name + ": Версия программы страх устарела.");
                    else if (current_db_ver < 133)
                    {
                        AddErrorMessage(3002, "Версия БД устаела.");
                        label_db_version_out_of_date.Visible = true;
                    }
                }
                else
                    label_db_version_out_of_date.Visible = false;
            }

            // The connection is reported as true when ErrorNo is zero or negative, matching the
            // error checks above.
            label_db_conn_status.Text = string.Format("БД подключение: {0}", localDb.ErrorNo <= 0);

            //Server settings
            localDb.GetServerSetting();
            if (localDb.ErrorNo > 0)
            {
                AddErrorMessage(localDb.ErrorNo, localDb.ErrorDescription);
                return false;
            }
            else
                RefreshAppSettLabels();

            //Firebird version
            label_fb_ver.Text = "Firebird версия: " + localDb.GetFirebirdVersion();

            //Cash_id
            localDb.Get(0);
            if (localDb.ErrorNo > 0)
            {
                AddErrorMessage(localDb.ErrorNo, localDb.ErrorDescription);
                return false;
            }

            // Scale settings are loaded last, only after the cash record has loaded without error.
            GetScaleSett(true, 0);

            return true;
        }

        /// <summary>
        /// The desk check and API sign-in start only after the database info has loaded, because
        /// both depend on it.
        /// </summary>
        private bool InitMain()
        {
            bool initialized = InitDbInfo();

            if (initialized)
            {
                this.StartDeskCheckThread();

                this.ConnectToApi();
            }

            return initialized;
        }

        /// <summary>
        /// Without connection settings the backup timer is left as it is. A null db_backup is
        /// replaced with defaults so the checks below cannot fail on it.
        /// </summary>
        private void InitializeBackupTimer()
        {
            if (Setting.GetConnection() == null)
            {
                AddMessage("Запрос настроек подключения");
                return;
            }

            if (Setting.GetConnection()?.db_backup == null)
                Setting.GetConnection().db_backup = new DbBackupSettingModel();

            if (Setting.GetConnection().db_backup.auto_backup)
            {
                // The backup interval in milliseconds is cast to int. The timer requires a
                // positive value when auto backup is on.
                timer_backup.Interval = (int)Setting.GetConnection().db_backup.interval.TotalMilliseconds;
                timer_backup.Enabled = true;
                timer_backup.Start();
            }
            else
            {
                timer_backup.Stop();
                timer_backup.Enabled = false;
            }
        }

        private void RefreshAppSettLabels()
        {
            label_server_cash_id.Text = string.Format(@"Код сервера {0}", Setting.cash_server_id);

            label_tcp_host.Text = @"TCP " + Setting.tcp_host;
            label_tcp_port.Text = string.Format(@":{0}", Setting.tcp_port);
        }

        /// <summary>
        /// Each check gets a new DeskPersistent and thread. Any previous check thread is aborted
        /// first so only one runs at a time.
        /// </summary>
        private void StartDeskCheckThread()
        {
            DeskPersistent dsk = new DeskPersistent();
            dsk.OnFinish += this.DeskStatus_OnFinish;

            if (this.deskCheckThread != null)
            {
                deskCheckThread.Abort();
                this.deskCheckThread = null;
            }

            this.deskCheckThread = new Thread(dsk.CheckOwnDesk)
            {
                IsBackground = true,
            };

            this.deskCheckThread.Start();
        }

        /// <summary>
        /// The result may arrive on the check thread, so it is stored through Invoke on the UI
        /// thread.
        /// </summary>
        private void DeskStatus_OnFinish(int desk_check_status_error)
        {
            Action act = delegate
            {
                this.desk_status_error = desk_check_status_error;
                this.first_desk_checked = true;
            };

            if (base.InvokeRequired)
            {
                Invoke(act);
                return;
            }

            act();
        }

        private void desk_periodical_check_timer_Tick(object sender, EventArgs e)
        {
            this.StartDeskCheckThread();
        }

        /// <summary>
        /// This is async void, so exceptions are not seen by InitMain. A token is requested when
        /// the API data has no error, or when the only error is a token error.
        /// </summary>
        private async void ConnectToApi()
        {
            string login = string.Empty;
            APIDataModel api = await APIClientPersistent.GetApiData();

            if (api.error != null)
            {
                if (api.token_error == true)
                    login = await APIClientPersistent.GetToken();
            }
            else
                login = await APIClientPersistent.GetToken();

            // The new API data and login are saved only when the current settings already hold a
            // non-empty token and user name.
            if (Setting.api.token != null && Setting.api.token != string.Empty &&
                Setting.api.user_name != null && Setting.api.user_name != string.Empty)
            {
                Setting.api = api;
                Setting.api._login = login;

                if (!IOwithEncrypt<ConnectionSettingModel>.Write(Setting.GetConnection(), Setting.path_connection))
                {
                    AddErrorMessage(7000 + 3, @"Err: Write sync conn sett: " + Setting.path_connection);
                    return;
                }
            }

            // The connection settings are re-read from disk. If it cannot be read, the token refresh is
            // reported as failed as error 7003, and the in-memory connection is written back.
            Setting.connection = IOwithEncrypt<ConnectionSettingModel>.Read(Setting.path_connection);
            if (Setting.connection == null)
            {
                string bottonMsg = "Токен устарел!" + "\n" +
                "Не удалось обновить токен доступа к API" + "\n" +
                "Проверьте подключение к интернету, затем перезапустите сервер";

                AddErrorMessage(7000 + 3, bottonMsg);

                if (!IOwithEncrypt<ConnectionSettingModel>.Write(Setting.GetConnection(), Setting.path_connection))
                {
                    AddErrorMessage(7000 + 3, @"Err: Write sync conn sett" + Setting.path_connection);
                    return;
                }
            }

            // Session prolong and sync intervals come from the API settings in milliseconds. These
            // values override the locally stored sync interval and auto-sync switch.
            this.session_life_timer.Interval = Setting.GetConnection().api.prolong_interval_mcs;
            this.session_life_timer.Enabled = true;
            this.session_life_timer.Start();

            this.timer_sync_interval.Interval = Setting.GetConnection().api.interval_mcs;
            this.toggle_switch_auto_sync.IsOn = Setting.GetConnection().api.auto;
            this.edit_timespan_sync_interval.TimeSpan = TimeSpan.FromMilliseconds(Setting.GetConnection().api.interval_mcs);

            APIWelvobexSettingsPersistent sett = new APIWelvobexSettingsPersistent();
            sett.GetCashServerSettings();
        }

        private void session_life_timer_Tick(object sender, EventArgs e)
        {
            this.ProlongSession();
        }

#if REPEAT_NOT_BUILT // ProlongSession stands fuller in frm_main.SessionAndSync.cs (retry, then ConnectToApi); that copy is built
        /// <summary>
        /// The prolong result is not used. A failed prolong only shows up on later API calls.
        /// </summary>
        private async void ProlongSession()
        {
            bool prolong = await APIGarviDexPersistent.ProlongSession();
        }
#endif

        private IDisposable SignalR { get; set; }
        private void StartSignalRServer()
        {
            string address = string.Format(@"http://{0}:{1}", Setting.tcp_host, Setting.tcp_port);

            try
            {
                this.SignalR = WebApp.Start<Startup>(url: address);
            }
            catch (TargetInvocationException)
            {
                AddMessage(@"TCP Server. Не смог запустить на: " + address);
                return;
            }

            AddMessage(@"TCP Server Запущен на: " + address);
        }

        /// <summary>
        /// Disposing the handle returned by WebApp.Start stops the hub. With no handle, stopping is
        /// still reported.
        /// </summary>
        private void StopSignalRServer()
        {
            try
            {
                if (this.SignalR != null)
                    SignalR.Dispose();
            }
            catch (TargetInvocationException)
            {
                AddMessage(@"TCP Server Не остановлен.");
                return;
            }

            AddMessage(@"TCP Server Остановлен.");
        }

        /// <summary>
        /// Called from hub threads, so the grid rebinding is marshalled to the UI thread.
        /// </summary>
        internal void UpdateConnectedCashesList()
        {
            Action act = delegate
            {
                grid_connected_cashes.DataSource = GridClientObeservableCollectionPersistent.Current();
                grid_connected_cashes.RefreshDataSource();
            };

            if (this.InvokeRequired)
            {
                this.Invoke(act);
                return;
            }

            act();
        }

        private void timer_expired_tcp_conn_Tick(object sender, EventArgs e)
        {
            this.DeleteExpiredConnections();
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.NotifyIcon tray_icon;
        private DevExpress.XtraEditors.PanelControl panel_top;
        private DevExpress.XtraEditors.SimpleButton btn_sync_setting;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem menu_conn_sett;
        private System.Windows.Forms.ToolStripMenuItem menu_exit;
        private System.Windows.Forms.ToolStripMenuItem menu_show_form;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage tab_main;
        private DevExpress.XtraEditors.LabelControl label_server_cash_id;
        private DevExpress.XtraEditors.LabelControl label_firebird_caption;
        private DevExpress.XtraTab.XtraTabPage tab_scale_sync;
        private DevExpress.XtraTab.XtraTabPage tab_updating;
        private DevExpress.XtraEditors.SimpleButton btn_update_all;
        private DevExpress.XtraEditors.LabelControl label_version;
        private DevExpress.XtraEditors.LabelControl label_updates;
        private DevExpress.XtraEditors.GroupControl group_connected_cashes;
        private DevExpress.XtraGrid.GridControl grid_connected_cashes;
        private DevExpress.XtraGrid.Views.Grid.GridView view_connected_cashes;
        private DevExpress.XtraGrid.Columns.GridColumn clmn1_cash_id;
        private DevExpress.XtraGrid.Columns.GridColumn clmn1_cash_status;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repo_picture_connected_cashes;
        private DevExpress.XtraGrid.Columns.GridColumn clmn1_cash_version;
        private DevExpress.XtraGrid.Columns.GridColumn clmn1_last_update;
        private DevExpress.XtraEditors.LabelControl label_db_conn_status;
        private DevExpress.XtraEditors.LabelControl label_tcp_host;
        private DevExpress.XtraEditors.LabelControl label_db_ver;
        private DevExpress.XtraEditors.LabelControl label_fb_ver;
        private DevExpress.XtraEditors.LabelControl label_tcp_port;
        private DevExpress.XtraEditors.LabelControl label_tcp_status;
        private DevExpress.XtraEditors.LabelControl label_exchange_server_caption;
        private System.Windows.Forms.Timer timer_expired_tcp_conn;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraGrid.GridControl grid_updates;
        private DevExpress.XtraGrid.Views.Grid.GridView view_updates;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit5;
        private DevExpress.XtraGrid.Columns.GridColumn clmn2_name;
        private DevExpress.XtraGrid.Columns.GridColumn clmn2_old_ver;
        private DevExpress.XtraGrid.Columns.GridColumn clmn2_new_ver;
        private DevExpress.XtraGrid.Columns.GridColumn clmn2_status;
        private System.Windows.Forms.Timer timer_check_updates;
        private DevExpress.XtraEditors.SimpleButton btn_check_updates;
        private DevExpress.XtraEditors.MemoEdit edit_memo_msg;
        private DevExpress.XtraEditors.GroupControl group_sync_sett;
        private DevExpress.XtraEditors.LabelControl label_sync_interval;
        private DevExpress.XtraEditors.TimeSpanEdit edit_timespan_sync_interval;
        private DevExpress.XtraEditors.LabelControl label_next_sync_timer_interval_showing;
        private DevExpress.XtraEditors.ToggleSwitch toggle_switch_auto_sync;
        private DevExpress.XtraEditors.SimpleButton btn_sync;
        private DevExpress.XtraEditors.LabelControl label_auto_sync;
        private System.Windows.Forms.Timer timer_next_sync_interval_showing;
        private System.Windows.Forms.Timer timer_sync_interval;
        private DevExpress.XtraEditors.LabelControl label_log_count;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel status_label_sync_in_conn_info;
        private System.Windows.Forms.ToolStripStatusLabel status_label_sync_out_conn_info;
        private DevExpress.XtraEditors.SimpleButton btn_pos_unlock2;
        private DevExpress.XtraEditors.SimpleButton btn_pos_block2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private System.Windows.Forms.Timer session_life_timer;
        private System.Windows.Forms.Timer timer_cancel_queue_cheques;
        private DevExpress.XtraGrid.GridControl grid_scale_sync;
        private DevExpress.XtraGrid.Views.Grid.GridView view_scale_sync;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem b1_add;
        private DevExpress.XtraBars.BarButtonItem b1_edit;
        private DevExpress.XtraBars.BarButtonItem b1_delete;
        private DevExpress.XtraBars.BarButtonItem b1_refresh;
        private DevExpress.XtraGrid.Columns.GridColumn clmn3_id;
        private DevExpress.XtraGrid.Columns.GridColumn clmn3_name;
        private DevExpress.XtraGrid.Columns.GridColumn clmn3_path;
        private DevExpress.XtraGrid.Columns.GridColumn clmn3_price_type_id;
        private DevExpress.XtraGrid.Columns.GridColumn clmn3_department_id;
        private DevExpress.XtraGrid.Columns.GridColumn clmn3_unit_type;
        private DevExpress.XtraGrid.Columns.GridColumn clmn3_price_type;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repo_lookup_price_type;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repo_lookup_department;
        private DevExpress.XtraGrid.Columns.GridColumn clmn3_department;
        private DevExpress.XtraGrid.Columns.GridColumn clmn3_unit_type_id;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repo_combo_unit_type;
        private DevExpress.XtraEditors.SimpleButton btn_unload_items;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repo_edit_memo_path;
        private DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit repositoryItemRichTextEdit1;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private System.Windows.Forms.Timer timer_backup;
        private DevExpress.XtraEditors.LabelControl label_comment;
        private DevExpress.XtraEditors.LabelControl label_initDb_retry_info;
        private DevExpress.XtraEditors.LabelControl label_no_db_connection;
        private DevExpress.XtraEditors.LabelControl label_db_version_out_of_date;
        private System.Windows.Forms.Timer desk_periodical_check_timer;
        private DevExpress.XtraGrid.Columns.GridColumn clmn3_scale_type;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repo_lookup_scale;
    }
}

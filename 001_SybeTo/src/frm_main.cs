/*
 * Runs the main cash-register window. It loads server settings, makes sure the machine has a POS
 * reference and a logged-in user, then opens the toolbox for cash sessions, sales, reports,
 * settings and administration. One SignalR client is kept in a field. LoadRetailGUI connects it,
 * the sync, desk and sale code receive it by ref, the one-second status timer reports over it, and
 * ChangeStatus turns its server commands into lock, unlock, update and sync-info changes. The
 * clientStatus field ties these together and is sent to the server with each status report. Work
 * started on timer, thread or SignalR threads reaches the controls through Invoke whenever
 * InvokeRequired is true.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using Microsoft.AspNet.SignalR.Client;
using Newtonsoft.Json;
using SybeTo.Forms;
using SybeTo.Forms.Main;
using SybeTo.Global;
using SybeTo.Global.Settings;
using SybeTo.Models;
using SybeTo.Models.WelvobexHubClient;
using SybeTo.Models.Retail;
using SybeTo.Models.SYS;
using SybeTo.Models.VCR;
using SybeTo.Persistents;
using SybeTo.Persistents.Retail;
using SybeTo.Persistents.SignalRServer;
using SybeTo.Persistents.VCR;
using SybeTo.SystemTools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SybeTo
{
    public class frm_main : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// IsWaiting when idle, IsWorking while NewSale has the sale form open, IsBlocking after
        /// LockGUI. LockGUI does nothing while IsWorking and UnLockGUI acts only from IsBlocking,
        /// so a server lock never cuts into an open sale.
        /// </summary>
        private ClientStatus clientStatus = ClientStatus.IsWaiting;

        /// <summary>
        /// Replaced with a new client on every LoadRetailGUI call. TcpSyncPersistent,
        /// DeskPersistent and frm_rmk receive it by ref, so they work with this same field.
        /// </summary>
        private SignalRClient signalRClient;
        /// <summary>
        /// Background thread running the update check. Timer_CheckSn_Tick starts no second thread
        /// while this one is still alive.
        /// </summary>
        private Thread thCheckSn { get; set; }
        /// <summary>
        /// Thread-pool timer that runs CheckSubscription. It is held in a field so the timer object
        /// stays referenced, and with it its callbacks.
        /// </summary>
        private System.Threading.Timer thEvents { get; set; }

        /// <summary>
        /// Builds the controls and shows the version. Everything that needs a login or a connection
        /// starts hidden or blank, and CheckAppConnectionSettings, LoadUserInformation and
        /// LoadTcpSyncInfo fill it in later.
        /// </summary>
        public frm_main()
        {
            InitializeComponent();

            lbl_version.Text = StringTable.Get(1769635234 ^ 1769634854) + Assembly.GetExecutingAssembly().GetName().Version.ToString(3);

            temp_loading.Visible = false;
            btn_RemoteHelp.Visible = false;
            pnl_toolBox.Visible = false;

            btn_SyncCheck.Visible = false;
            lbl_SyncDt.Visible = false;
            lbl_waitSync.Visible = false; 
            lbl_POSRef.Visible = false;
            pb_Status.Visible = false;

            lbl_processing.Text = "";
            lbl_user.Text = "";
            lbl_branch.Text = "";

            this.BringToFront();
        }

        private void frm_main_Load(object sender, EventArgs e)
        {
            CheckAppConnectionSettings();
        }

        /// <summary>
        /// Startup sequence, run from Load and again by ResetLoginUser. The order is: overlay,
        /// layout, server settings (a failure closes the form), cash info for this machine, machine
        /// registration if no POS reference exists, login if no user is set, and only then the
        /// SignalR connection and the periodic timers. If the login is cancelled, the method
        /// returns early and none of the connection or timer steps run.
        /// </summary>
        private void CheckAppConnectionSettings()
        {
            IOverlaySplashScreenHandle loading = null;
            try
            {
                loading = LoadingDialog();

                if (Setting.cash_settings.startup_type == StartupType.Shell)
                {
                    this.btn_Exit.Enabled = false;
                }
                // Centres the picture across the form and halfway between the top and the toolbox.
                // Form width 876 and image width 321 give x = 277 (277.5 truncated). Toolbox Y 174
                // and image height 90 give y = 42.
                temp_loading.Location = new Point((int)Math.Truncate((decimal)(this.Size.Width - temp_loading.Size.Width) / 2), (int)Math.Truncate((decimal)(pnl_toolBox.Location.Y - temp_loading.Height) / 2));
                // Puts the processing label directly under the toolbox, left-aligned with it.
                lbl_processing.Location = new Point(pnl_toolBox.Location.X, (pnl_toolBox.Location.Y + pnl_toolBox.Size.Height));

                var db = new PersistentRetail();

                Setting.server_settings = new Dictionary<string, string>();
                // GetServerSetting reports failure through db.ErrorNo rather than an exception, so
                // the check below must come straight after it.
                Setting.server_settings = db.GetServerSetting();

                if (db.ErrorNo > 0)
                {
                    XtraMessageBox.Show(new Models.Errors.Error(db.ErrorNo, db.ErrorDescription).ToString(), StringTable.Get(-697979122 ^ -697979262)
                        , MessageBoxButtons.OK);

                    // Closing from inside Load ends startup; nothing after this runs.
                    Close();

                    return;
                }

                var machineUid = Branch.GetMachineUID();

                db.GetOperatingCash_Info(machineUid);

                // A POS reference of zero or less means the machine is not registered. The main
                // form hides and frm_machine_hash opens modally with the machine UID. Startup
                // continues afterwards whatever the dialog returned.
                if (Branch.GetPOSRef() <= 0)
                {
                    Hide();
                    new frm_machine_hash(machineUid).ShowDialog();
                }

                lbl_POSRef.Visible = true;
                // PadLeft fills to five digits: POS reference 42 shows as 00042, and longer
                // numbers stay as they are.
                lbl_POSRef.Text = StringTable.Get(~561659693 ^ -561659576) + Branch.GetPOSRef().ToString().PadLeft(5, '0');

                // Starts the clock label, which ticks every 500 ms.
                tmr_Refresh.Enabled = true;

                // This block runs only when no user is logged in. When a user id is already set,
                // it is skipped. ResetLoginUser then repeats LoadLanguages, the visibility changes
                // and LoadUserInformation itself after calling this method.
                if (Branch.GetUserId() < 1)
                {
                    var frmLogin = new frm_auth();

                    // A cancelled login returns here. The finally still closes the overlay, but
                    // the SignalR connection, status timer and subscription timer are never
                    // started.
                    if (frmLogin.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    LoadLanguages();

                    // The first update check runs 5000 ms after this (designer interval).
                    // Timer_CheckSn_Tick stops the timer, and UpdateChecked restarts it.
                    tmr_CheckSn.Enabled = true;
                    tmr_CheckSn.Start();

                    temp_loading.Visible = true;
                    btn_RemoteHelp.Visible = true;
                    pnl_toolBox.Visible = true;

                    LoadUserInformation();

                    DisposeLoadingDialog(loading);
                }
                else
                {
                    DisposeLoadingDialog(loading);
                }

                // Reset to idle before connecting, so the first status report to the server does
                // not show a stale state.
                clientStatus = ClientStatus.IsWaiting;
                // async void and not awaited: the connection attempt carries on while this method
                // continues.
                LoadRetailGUI();

                // Status reports run every 1000 ms, but Timer_Status_Tick returns at once unless
                // connect_to_tcp is set.
                tmr_Status.Enabled = true;

                // Fire-and-forget: the result is discarded and nothing observes a failure.
                // CheckSubscription calls GetFruit too when Setting.app_serial_number is null.
                _ = Task.Run(() => FruitPersistent.GetFruit(StringTable.Get(-97095353 ^ -97195511)));

                TimerCallback tmrCheck = new TimerCallback(CheckSubscription);

                // First run after 5000 ms, then every 1,800,000 ms, which is 30 minutes.
                thEvents = new System.Threading.Timer(tmrCheck, null, 5000, 1800000);
            }
            finally
            {
                // Closes the overlay on every exit path, including the early returns after a
                // settings error or a cancelled login.
                DisposeLoadingDialog(loading);
            }
        }

        /// <summary>
        /// Shows the DevExpress overlay over this form and returns the handle that
        /// DisposeLoadingDialog needs to close it.
        /// </summary>
        private IOverlaySplashScreenHandle LoadingDialog()
        {
            return SplashScreenManager.ShowOverlayForm(this);
        }

        /// <summary>
        /// The null check lets callers reach their finally safely when the exception or return came
        /// before LoadingDialog ran and the handle is still null.
        /// </summary>
        private void DisposeLoadingDialog(IOverlaySplashScreenHandle dialog)
        {
            if (dialog != null)
            {
                SplashScreenManager.CloseOverlayForm(dialog);
            }
        }

        /// <summary>
        /// Refreshes the top label and the stored session. With an open cash session, it shows the
        /// user name, an open-session message, the session code and its formatted open date, and
        /// stores the session uuid in Branch. Without one, it shows a closed message and clears the
        /// uuid. It then shows or hides the administration and settings icons from the current
        /// user's permissions, so after a user change they follow the new user.
        /// </summary>
        private void LoadUserInformation()
        {
            var cashSessionCurrent = new CashSessionCurrent();
            var db = new PersistentRetail();
            cashSessionCurrent = db.GetCurrentCashSession();

            if (cashSessionCurrent != null)
            {
                string msgIsSessionOpen = Languages.GetValue(StringTable.Get(-97095353 ^ -97095451));
                string msgOpenDate = Languages.GetValue(StringTable.Get(unchecked(1080724610 - -1492119384) ^ -1722123674));
                lbl_user.Text = Branch.GetFullName() + StringTable.Get(843239766 ^ 843239554) + msgIsSessionOpen + StringTable.Get(-284048812 ^ -284048812) + cashSessionCurrent.code + string.Format(StringTable.Get(-1154230560 ^ -1154230466), msgOpenDate, cashSessionCurrent.start_date);
                // btn_XReport_Click and btn_CloseSession_Click read this uuid back to know which
                // session to print.
                Branch.SetCashSessionUuid(cashSessionCurrent.uuid);
            }
            else
            {
                string msgIsSessionClosed = Languages.GetValue(StringTable.Get(~469926413 ^ -469926908));
                lbl_user.Text = Branch.GetFullName() + StringTable.Get(unchecked(-(1706192326)) ^ -1706191890) + msgIsSessionClosed + StringTable.Get(-1984748713 ^ -1984749185);
                // An empty uuid makes btn_XReport_Click return at once, because it tests
                // IsNullOrWhiteSpace.
                Branch.SetCashSessionUuid("");
            }

            btn_Administration.Visible = db.CheckPermission(PersistentRetail.PermissionEnum.pos_administration);
            btn_Setting.Visible = db.CheckPermission(PersistentRetail.PermissionEnum.cash_setting);
        }

        /// <summary>
        /// Sets every caption through Languages lookups and builds the bottom status line. That
        /// line holds the version text, the local database source and name, the POS name, and two
        /// optional server settings. It also resets lbl_user to a generic text, which every caller
        /// in this form overwrites by calling LoadUserInformation afterwards.
        /// </summary>
        private void LoadLanguages()
        {
            btn_Setting.Text = Languages.GetValue(StringTable.Get(1084454548 >> 1 ^ 542226788));
            btn_Administration.Text = Languages.GetValue(StringTable.Get(-1283045146 ^ -1283044664));
            btn_CashOpen.Text = Languages.GetValue(StringTable.Get(-248802700 ^ -248803238));
            btn_XReport.Text = Languages.GetValue(StringTable.Get(-1984748713 ^ -1984749299));
            btn_CashClose.Text = Languages.GetValue(StringTable.Get(-284048812 ^ -284049192));
            btn_Sale.Text = Languages.GetValue(StringTable.Get(592037033 ^ 592037395));
            btn_OperationList.Text = Languages.GetValue(StringTable.Get(unchecked(-479217182 - -1657644000) ^ 1178427184));
            btn_Change.Text = Languages.GetValue(StringTable.Get(474778780 ^ 474779568));
            btn_Exit.Text = Languages.GetValue(StringTable.Get(-2093098034 ^ -2093098874));
            btn_RemoteHelp.Text = Languages.GetValue(StringTable.Get(1954445305 ^ -1080007800 ^ -874637547));
            btn_Report.Text = Languages.GetValue(StringTable.Get(923525444 ^ 923525836));
            btn_SyncCheck.Text = Languages.GetValue(StringTable.Get(~59217589 ^ -59217254));
            lbl_processing.Text = Languages.GetValue(StringTable.Get(386623063 >> 4 ^ 24163713));
            string SoftwareVer = Languages.GetValue(StringTable.Get(1705138277 >> 1 ^ 852568102));
            string bracnh = Languages.GetValue(StringTable.Get(1081455996 ^ 1081454928));
            string posLabel = Languages.GetValue(StringTable.Get(1769635234 ^ 1769634282));

            string PoolId = "";
            // ContainsKey comes first because the dictionary indexer throws KeyNotFoundException
            // for a missing key. A missing setting leaves the value empty.
            if (Setting.server_settings.ContainsKey(StringTable.Get(1958612777 ^ 1958611789)))
            {
                PoolId = Setting.server_settings[StringTable.Get(-1185347791 ^ -1185348779)];
            }

            string dataSource = "";
            if (Setting.server_settings.ContainsKey(StringTable.Get(unchecked(-(2087913007)) ^ -2087912023)))
            {
                dataSource = Setting.server_settings[StringTable.Get(-15977427 >> 3 ^ -1998083)];
            }

            // Setting.connection.local_db must be loaded before this runs, or building the line
            // throws.
            lbl_branch.Text = SoftwareVer + StringTable.Get(1138027329 << 3 ^ 514284040) + Setting.connection.local_db.data_source + StringTable.Get(-1283045146 ^ -1283045070) + bracnh + StringTable.Get(~310215370 ^ -310215371) + Setting.connection.local_db.database + StringTable.Get(-480822819 ^ -819324049 ^ 746398566) + posLabel + StringTable.Get(unchecked(1568150702 - 2100543571) ^ -532392869) + Branch.GetPOSName() + StringTable.Get(-1395926524 ^ -1395926064) + dataSource + StringTable.Get(-1210805391 ^ -1210804227) + PoolId;

            lbl_user.Text = Languages.GetValue(StringTable.Get(unchecked(-(2087913007)) ^ -2087912125)) + StringTable.Get(-56820962 ^ -56821046) + Languages.GetValue(StringTable.Get(-284048812 ^ -284048478)) + StringTable.Get(-1283045146 ^ -1283044658);
        }

        /// <summary>
        /// Runs on a thread-pool thread from thEvents every 30 minutes. It gives up silently on a
        /// database error, a blank firm id, a desk error or a null result. Otherwise it sends the
        /// firm id, app version, both serial numbers and the serialized details through
        /// DeskPersistent on the shared SignalR client. Any status other than Active or 0 opens a
        /// notification form on the UI thread.
        /// </summary>
        async void CheckSubscription(Object o)
        {
            var dbFirm = new PersistentRetail();
            var firm_id = dbFirm.GetServerSettingByKey(StringTable.Get(2132145578 >> 6 ^ 33475662));

            if (dbFirm.ErrorNo != 0) return;
            if (string.IsNullOrWhiteSpace(firm_id)) return;

            var app_ver = Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
            var layout_version = new Version(app_ver);

            var serial_number = Setting.app_serial_number;

            // Uses the cached Setting.app_serial_number when it is set; otherwise it loads it
            // through FruitPersistent.
            if(serial_number == null)
            {
                serial_number = FruitPersistent.GetFruit(StringTable.Get(-2037008087 ^ -2036915609));
            }

            // The details object travels as JSON text in the request's data field.
            var details = JsonConvert.SerializeObject(serial_number.details);

            var request = new DeskCheck_RequestModel()
            {
                token = StringTable.Get(-1079754424 ^ -1079584026),
                api_login = firm_id,
                ver = app_ver,
                sn = serial_number.sn,
                sn2 = serial_number.sn2,
                data = details
            };

            var dbD = new DeskPersistent(ref signalRClient);
            var result = await dbD.CheckAppDesk(request);

            if (dbD.ErrorNo != 0) return;
            if(result == null) return;

            // A status of 0 is handled like Active: no notification appears.
            if (result.status != DeskStatus.Active && result.status != 0)
            {
                Action action = () =>
                {
                    new frm_desk_notification(result, this);
                };
                // The timer thread cannot create forms owned by this window, so the notification
                // form is built on the UI thread through Invoke.
                if (this.InvokeRequired)
                {
                    this.Invoke(action);
                }
                else
                {
                    action();
                }
            }
        }

        /// <summary>
        /// Builds a new SignalR client from the tcp host and port settings, connects, and
        /// subscribes ChangeStatus to a server event. When connected, it shows the status icon and
        /// loads sync info. Any exception is swallowed and leaves pb_Status hidden; SendStatus
        /// calls this method again whenever the state reads Disconnected.
        /// </summary>
        private async void LoadRetailGUI()
        {
            // A missing host or port setting reads as empty, as LoadLanguages reads its optional settings.
            Setting.server_settings.TryGetValue(StringTable.Get(unchecked(-479217182 - -1657644000) ^ 1178425786), out string tcp_host);
            Setting.server_settings.TryGetValue(StringTable.Get(-700161702 ^ -700160706), out string tcp_port);
            // The address joins table strings with tcp_host and tcp_port; another table string is
            // the second constructor argument.
            signalRClient = new SignalRClient(StringTable.Get(unchecked(-742783124 - -480848926) ^ -262035336) + tcp_host + StringTable.Get(unchecked(-1750338783 + -188753607) ^ -1939093290) + tcp_port, StringTable.Get(-399071389 ^ 761454010 ^ -984160547));

            // Hidden until the connection is confirmed, so the icon never shows a client that
            // failed to connect.
            pb_Status.Visible = false;

            try
            {
                await signalRClient.Connect();

                // The handler is registered after Connect and is called on a SignalR thread, which
                // is why ChangeStatus goes through Invoke for every UI change.
                signalRClient.Proxy.On<dynamic>(StringTable.Get(-1306808263 ^ -1306811519), x => ChangeStatus(x));

                if (signalRClient.ConnectionState == ConnectionState.Connected)
                {
                    pb_Status.Visible = true;
                    // async void and not awaited; sync labels appear whenever the server answers.
                    LoadTcpSyncInfo();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Asks the server for the current sync state over the shared client. An error text is
        /// shown in frm_message and stops the method; a non-null result goes to SetTransferInfo.
        /// Its callers here start on the UI thread, so the labels are set without Invoke.
        /// </summary>
        private async void LoadTcpSyncInfo()
        {
            TcpSyncPersistent tcpSync = new TcpSyncPersistent(ref signalRClient);
            var iTcpSyncResult = await tcpSync.GetSyncInfo();

            if (!string.IsNullOrWhiteSpace(tcpSync.ErrorMessage()))
            {
                new frm_message(tcpSync.ErrorMessage(), this);
                return; //error.
            }

            if (iTcpSyncResult != null) SetTransferInfo(iTcpSyncResult);
        }

        /// <summary>
        /// Re-centres the toolbox, then places the loading picture and processing label from the
        /// toolbox's new position. At 876x572 with the 543x301 toolbox, this gives (166, 135), and
        /// the picture's y becomes (135 - 90) / 2 = 22.
        /// </summary>
        private void frm_main_ResizeEnd(object sender, EventArgs e)
        {
            pnl_toolBox.Location = new Point((int)Math.Truncate((decimal)(this.Size.Width - pnl_toolBox.Size.Width) / 2), (int)Math.Truncate((decimal)(this.Size.Height - pnl_toolBox.Size.Height) / 2));
            temp_loading.Location = new Point((int)Math.Truncate((decimal)(this.Size.Width - temp_loading.Size.Width) / 2), (int)Math.Truncate((decimal)(pnl_toolBox.Location.Y - temp_loading.Height) / 2));
            lbl_processing.Location = new Point(pnl_toolBox.Location.X, (pnl_toolBox.Location.Y + pnl_toolBox.Size.Height));
        }

        /// <summary>
        /// Cancels the close while Alt is held, which covers Alt+F4. With no logged-in user, it
        /// closes without further steps. Logout history is written only when
        /// CloseSessionOnClosingApp is set. In that case an open session is closed and synced
        /// first, but only if the user confirms.
        /// </summary>
        private void frm_main_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Alt || Control.ModifierKeys == Keys.F4)
            {
                e.Cancel = true;
                return;
            }

            if (Branch.GetUserId() <= 0) return;

            var db = new PersistentRetail();

            if (Setting.cash_settings == null || !Setting.cash_settings.CloseSessionOnClosingApp) return;

            // The yes/no form's DialogResult is read straight after construction, with no
            // ShowDialog call here. GetCurrentCashSession runs first, so no question is asked when
            // no session is open.
            if (db.GetCurrentCashSession() != null && new frm_message_yes_no(Languages.GetValue(StringTable.Get(-1502567410 ^ -1502463852))).DialogResult == DialogResult.Yes)
            {
                // Blocks the closing UI thread until the async close finishes. Running it through
                // Task.Run keeps its continuations off that blocked thread.
                Task.Run(async () => await db.CashSessionClose()).GetAwaiter().GetResult();

                new TcpSyncPersistent(ref signalRClient).StartSync();
            }

            db.AddLogOut_ToHistory();
        }

        private void frm_main_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control || Control.ModifierKeys == Keys.Alt || Control.ModifierKeys == Keys.Delete)
            {
                if (Control.ModifierKeys == Keys.Control || Control.ModifierKeys == Keys.ShiftKey || Control.ModifierKeys == Keys.Escape)
                {
                    _ = Setting.cash_settings.startup_type;
                }
            }
        }

        /// <summary>
        /// Acts on the connection state. When connected, it shows the icon and sends POS reference,
        /// version number and clientStatus to the server. When disconnected, it rebuilds the client
        /// through LoadRetailGUI. In connecting or reconnecting states, it only hides the icon.
        /// Exceptions reach Timer_Status_Tick, which swallows them.
        /// </summary>
        private async Task SendStatus()
        {
            if (signalRClient.ConnectionState == ConnectionState.Connected) //Online
            {
                Action action = () => {
                    this.pb_Status.Visible = true;
                };
                if (this.InvokeRequired)
                {
                    this.Invoke(action);
                }
                else
                {
                    action();
                }

                var version = Assembly.GetExecutingAssembly().GetName().Version;
                // Packs the version as Major*10000 + Minor*100 + Build: 2.5.13 becomes 20513. The
                // parts stay distinct only while Minor and Build are below 100; 1.2.345 and 1.5.45
                // both give 10545.
                Int32 iVersion = Convert.ToInt32(version.Major * Math.Pow(10, 4) + version.Minor * Math.Pow(10, 2) + version.Build * Math.Pow(10, 0));

                ClientInfo client = new ClientInfo()
                {
                    id = Branch.GetPOSRef(), version = iVersion, status = clientStatus,
                };
                await signalRClient.Proxy.Invoke<string>(StringTable.Get(843239766 ^ 843074894), client);
            }
            else if (signalRClient.ConnectionState == ConnectionState.Disconnected)
            {
                // A new client is built and connected in the background; the icon state is updated
                // on a later tick.
                LoadRetailGUI();
            }
            else
            {
                Action action = () => {
                    this.pb_Status.Visible = false;
                };
                if (this.InvokeRequired)
                {
                    this.Invoke(action);
                }
                else
                {
                    action();
                }
            }
        }

        /// <summary>
        /// Handles a server command. The payload is turned back into JSON through ToString and read
        /// as ServerStatusModel. Its optional model becomes a TcpSyncResult. LockGUI and UnLockGUI
        /// run as sent. BeginUpdate runs only while idle or blocked, never during a sale.
        /// ServerSyncinfo refreshes the sync labels. Unknown commands are ignored.
        /// </summary>
        void ChangeStatus(Object _status)
        {
            ServerStatusModel status = JsonConvert.DeserializeObject<SybeTo.Models.WelvobexHubClient.ServerStatusModel>(_status.ToString());
            TcpSyncResult syncResult = null;
            if(status.model != null)
            {
                syncResult = JsonConvert.DeserializeObject<SybeTo.Models.TcpSyncResult>(status.model.ToString());
            }

            switch (status.command)
            {
                case Command.LockGUI:
                    Action actLL = () =>
                    {
                        LockGUI();
                    };
                    if (this.InvokeRequired)
                    {
                        this.Invoke(actLL);
                    }
                    else
                    {
                        actLL();
                    }
                    break;
                case Command.UnLockGUI:
                    Action actUL = () =>
                    {
                        UnLockGUI();
                    };
                    if (this.InvokeRequired)
                    {
                        this.Invoke(actUL);
                    }
                    else
                    {
                        actUL();
                    }
                    break;
                case Command.BeginUpdate:
                    // Ignored while IsWorking, so an update is never started over an open sale.
                    if (clientStatus == ClientStatus.IsWaiting || clientStatus == ClientStatus.IsBlocking)
                    {
                        Action actBU = () =>
                        {
                            LockGUI();
                            var updater = new AppUpdater();
                            // The update starts right after the lock; any error is shown in
                            // frm_message.
                            updater.StartUpdate(true);

                            if (updater.ErrorNo() > 0)
                            {
                                new frm_message(new Models.Errors.Error(updater.ErrorNo(), updater.ErrorDescription()), this);
                            }
                        };
                        if (this.InvokeRequired)
                        {
                            this.Invoke(actBU);
                        }
                        else
                        {
                            actBU();
                        }
                    }
                    break;
                case Command.ServerSyncinfo:
                    Action actSI = () => {
                        // A command with no model leaves syncResult null and changes nothing.
                        if (syncResult != null) SetTransferInfo(syncResult);
                    };
                    if (this.InvokeRequired)
                    {
                        this.Invoke(actSI);
                    }
                    else
                    {
                        actSI();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Prints the X report for the stored session. It does nothing when the button is already
        /// disabled or no session uuid is stored. The whole form stays disabled while printing, and
        /// the finally re-enables it even after a permission refusal or an exception.
        /// </summary>
        private void btn_XReport_Click(object sender, EventArgs e)
        {
            if (!this.btn_XReport.Enabled) return;
            if (string.IsNullOrWhiteSpace(Branch.GetCashSessionUuid())) return;

            this.btn_XReport.Enabled = false;
            this.Enabled = false;

            IOverlaySplashScreenHandle loading = null;
            PersistentRetail db = new PersistentRetail();
            try
            {
                loading = LoadingDialog();

                if (!db.CheckPermission(PersistentRetail.PermissionEnum.session_x_report))
                {
                    XtraMessageBox.Show(new Models.Errors.Error(db.ErrorNo, db.ErrorDescription).ToString());
                }
                else
                {
                    db.PrintSessionXReportCheque(Branch.GetCashSessionUuid());

                    if (db.ErrorNo > 0)
                    {
                        // The overlay is closed before the error form opens; the later calls and
                        // the finally call DisposeLoadingDialog again.
                        DisposeLoadingDialog(loading);
                        new frm_message(new Models.Errors.Error(db.ErrorNo, db.ErrorDescription), this);
                    }
                }

                DisposeLoadingDialog(loading);
            }
            finally
            {
                DisposeLoadingDialog(loading);
                this.btn_XReport.Enabled = true;
                this.Enabled = true;
            }
        }

        /// <summary>
        /// Closes the current cash session. Error 3000 is shown when no POS reference or no user is
        /// set. A database error is shown and stops the method. A non-blank result prints a session
        /// cheque. LoadUserInformation then refreshes the label and the stored uuid.
        /// </summary>
        private async void btn_CloseSession_Click(object sender, EventArgs e)
        {
            IOverlaySplashScreenHandle loading = null;
            var db = new PersistentRetail();
            try
            {
                this.btn_CashClose.Enabled = false;

                loading = LoadingDialog();

                if (Branch.GetPOSRef() <= 0 || Branch.GetUserId() <= 0)
                {
                    DisposeLoadingDialog(loading);
                    this.btn_CashClose.Enabled = true;
                    new frm_message(new Models.Errors.Error(3000, ""), this);
                    return;
                }

                var iCashSessionClose = await db.CashSessionClose();

                if (db.ErrorNo > 0)
                {
                    DisposeLoadingDialog(loading);
                    this.btn_CashClose.Enabled = true;

                    new frm_message(new Models.Errors.Error(db.ErrorNo, db.ErrorDescription), this);
                    return;
                }

                if (!string.IsNullOrWhiteSpace(iCashSessionClose))
                {
                    // The stored uuid still names the session just closed, because
                    // LoadUserInformation, which replaces it, runs after this line.
                    db.PrintSessionXReportCheque(Branch.GetCashSessionUuid());
                }

                LoadUserInformation();
            }
            finally
            {
                DisposeLoadingDialog(loading);
                this.btn_CashClose.Enabled = true;
            }
        }

        private void btn_Sale_Click(object sender, EventArgs e)
        {
            NewSale();
        }

        /// <summary>
        /// Opens a sale. It refuses while the database is updating (error 3024) and reloads firm
        /// settings; a failure there closes the main form. It then creates the sale and handles
        /// three error codes. 3005 offers to cancel delayed sales and retries. 3006 and 3007 are
        /// shown but the sale still opens. Any other error stops. The sale form runs modally with
        /// clientStatus set to IsWorking.
        /// </summary>
        private void NewSale()
        {
            IOverlaySplashScreenHandle loading = null;
            var db = new PersistentRetail();
            try
            {
                loading = LoadingDialog();

                bool? isDbUpdating = db.IsDbUpdating();

                if (db.ErrorNo > 0)
                {
                    var error = new Models.Errors.Error(db.ErrorNo, db.ErrorDescription);
                    DisposeLoadingDialog(loading);
                    new frm_message(error, this);
                    return;
                }

                // A null answer counts as not updating.
                if (isDbUpdating.HasValue && isDbUpdating.Value)
                {
                    var error = new Models.Errors.Error(3024, "");
                    DisposeLoadingDialog(loading);
                    new frm_message(error, this);
                    return;
                }

                Setting.firm_setting = new Dictionary<string, string>();
                Setting.firm_setting = db.GetFirmSettings();

                if (db.ErrorNo > 0)
                {
                    new frm_message(new Models.Errors.Error(db.ErrorNo, db.ErrorDescription), this);
                    Close();
                    return;
                }

                string saleUuid = db.CreateSale();

                if (db.ErrorNo > 0)
                {
                    // Every CreateSale error is shown first, before the code decides whether to
                    // stop, retry or continue.
                    new frm_message(new Models.Errors.Error(db.ErrorNo, db.ErrorDescription), this);

                    if (db.ErrorNo == 3005)
                    {
                        var frmYesNo = new frm_message_yes_no(StringTable.Get(393205975 >> 5 ^ 12286560));
                        if (frmYesNo.DialogResult != DialogResult.Yes)
                        {
                            DisposeLoadingDialog(loading);
                            return;
                        }

                        // The 3005 path: with a confirmed yes and a successful cancellation, it
                        // shows a message and calls NewSale again. A refusal, a database error or
                        // a false result ends the attempt.
                        bool isCancelled = db.CancelDelayedSales();

                        if (db.ErrorNo > 0)
                        {
                            new frm_message(new Models.Errors.Error(db.ErrorNo, db.ErrorDescription), this);
                            DisposeLoadingDialog(loading);
                            return;
                        }

                        if (!isCancelled)
                        {
                            DisposeLoadingDialog(loading);
                            return;
                        }

                        new frm_message(StringTable.Get(-97095353 ^ -97094251), this);
                        // The recursive call opens its own overlay; this call's finally closes
                        // only its own handle.
                        NewSale();
                        return;
                    }

                    // Only 3006 and 3007 fall through to open the sale form with the uuid
                    // CreateSale returned.
                    if (db.ErrorNo != 3006 && db.ErrorNo != 3007)
                    {
                        DisposeLoadingDialog(loading);
                        return;
                    }
                }

                DisposeLoadingDialog(loading);

                // While IsWorking, LockGUI does nothing, BeginUpdate is ignored and the status
                // reports show the POS as busy.
                clientStatus = ClientStatus.IsWorking;

                try
                {
                    var frmRmk = new frm_rmk(ref signalRClient, saleUuid);
                    // The message loop keeps running during ShowDialog, so the status timer and
                    // ChangeStatus's Invoke calls still work while a sale is open.
                    frmRmk.ShowDialog();
                }
                catch (Exception ex)
                {
                    new frm_message(new Models.Errors.Error(3008, ex.Message), this);
                    return;
                }

                // Captions and user info are reloaded after the sale, since LoadLanguages
                // overwrites lbl_user and LoadUserInformation must follow it.
                LoadLanguages();
                LoadUserInformation();

                clientStatus = ClientStatus.IsWaiting;
            }
            finally
            {
                DisposeLoadingDialog(loading);
            }
        }

        /// <summary>
        /// Disables the toolbox, sync button, settings icon and remote help, and shows the
        /// processing label. It is refused while a sale is open, so a server lock only takes effect
        /// between sales.
        /// </summary>
        void LockGUI()
        {
            if (this.clientStatus == ClientStatus.IsWorking) return;

            this.pnl_toolBox.Enabled = false;
            this.btn_SyncCheck.Enabled = false;

            this.btn_Setting.Enabled = false;

            this.clientStatus = ClientStatus.IsBlocking;

            this.lbl_processing.Visible = true;

            this.btn_RemoteHelp.Enabled = false;
        }

        /// <summary>
        /// Reverses LockGUI exactly, but only from IsBlocking, so it cannot change the state of an
        /// idle POS or a running sale.
        /// </summary>
        void UnLockGUI() 
        {
            if (this.clientStatus != ClientStatus.IsBlocking) return;

            this.pnl_toolBox.Enabled = true;
            this.btn_SyncCheck.Enabled = true;

            this.btn_Setting.Enabled = true;

            this.clientStatus = ClientStatus.IsWaiting;

            this.lbl_processing.Visible = false;

            this.btn_RemoteHelp.Enabled = true;
        }

        /// <summary>
        /// Stops the timer so the check runs once per schedule, then starts CheckForUpdate on a
        /// background thread, unless an earlier check thread is still alive. UpdateChecked decides
        /// when the timer runs again.
        /// </summary>
        private void Timer_CheckSn_Tick(object sender, EventArgs e)
        {
            var updater = new AppUpdater();
            updater.OnUpdateChecked(new AppUpdater.UpdateCheckedHandler(UpdateChecked));

            tmr_CheckSn.Stop();
            tmr_CheckSn.Enabled = false;

            if (thCheckSn != null && thCheckSn.IsAlive) return;

            thCheckSn = new Thread(new ThreadStart(updater.CheckForUpdate)) { IsBackground = true };
            thCheckSn.Start();
        }

        /// <summary>
        /// Called from the check thread with the result. An update shows pb_Update and leaves the
        /// timer stopped. No update reschedules the check for one hour (3,600,000 ms).
        /// </summary>
        private void UpdateChecked(bool hasUpdate)
        {
            Action action = () =>
            {
                pb_Update.Visible = hasUpdate;

                if (!hasUpdate)
                {
                    tmr_CheckSn.Interval = (int)new TimeSpan(1, 0, 0).TotalMilliseconds;
                    tmr_CheckSn.Enabled = true;
                    tmr_CheckSn.Start();
                }
            };
            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Locks the GUI and starts the update. On an update error, it unlocks and shows the error
        /// with a prefix; on success, the GUI stays locked.
        /// </summary>
        private void pb_Update_Click(object sender, EventArgs e)
        {
            LockGUI();
            var updater = new AppUpdater();
            updater.StartUpdate(false);

            if (updater.ErrorNo() > 0)
            {
                var er = new Models.Errors.Error(updater.ErrorNo(), updater.ErrorDescription()).ToString();
                UnLockGUI();
                new frm_message(StringTable.Get(unchecked(-2007298399 - 1374859754) ^ 912808193) + er, this);
            }
        }

        /// <summary>
        /// Shows the sync state and the last-sync timestamp string as received. The manual sync
        /// button is offered for NotInit, HasError and Synced only when AllowSync is set, and stays
        /// hidden while Syncing or for any other state. Setting.cash_settings must be non-null
        /// here.
        /// </summary>
        private void SetTransferInfo(TcpSyncResult syncResult)
        {
            this.lbl_SyncDt.Visible = true;
            this.lbl_waitSync.Visible = true;
            this.btn_SyncCheck.Visible = false;

            string syncText = "";
            switch (syncResult.state)
            {
                case TcpSyncState.NotInit:
                    syncText = Languages.GetValue(StringTable.Get(unchecked(1833756926 - -124129803) ^ 1957887713)) + StringTable.Get(1446416851 ^ 1446417759);
                    this.btn_SyncCheck.Visible = Setting.cash_settings.AllowSync;
                    break;
                case TcpSyncState.Syncing:
                    syncText = Languages.GetValue(StringTable.Get(-284048812 ^ -284048362));
                    this.btn_SyncCheck.Visible = false;
                    break;
                case TcpSyncState.HasError:
                    syncText = Languages.GetValue(StringTable.Get(-1208075959 ^ -1208074299)) + StringTable.Get(unchecked(-(-362971669)) ^ 362972825);
                    this.btn_SyncCheck.Visible = Setting.cash_settings.AllowSync;
                    break;
                case TcpSyncState.Synced:
                    syncText = Languages.GetValue(StringTable.Get(-423702195 ^ -423700585)) + StringTable.Get(-480822819 ^ -819324049 ^ 746399294);
                    this.btn_SyncCheck.Visible = Setting.cash_settings.AllowSync;
                    break;
                default:
                    break;
            }

            this.lbl_waitSync.Text = syncText;
            this.lbl_SyncDt.Text = syncResult.last_sync_timestamp_str;
        }

        private void btn_SyncCheck_Click(object sender, EventArgs e)
        {
            // AllowSync is checked again at click time, since the button's visibility was set at
            // the last SetTransferInfo call.
            if (Setting.cash_settings == null || !Setting.cash_settings.AllowSync) return;

            TcpSyncPersistent tcpSync = new TcpSyncPersistent(ref signalRClient);

            tcpSync.StartSync();
        }

        /// <summary>
        /// Opens the administration menu after a permission check. Choice 1 shows the sessions
        /// form. Choice 2 requests acquiring totals from the VCR, and only when VCR is active. With
        /// both payment systems enabled, the user picks Ingenico (-1) or PAX (-2); with one
        /// enabled, that one is used; with none, nothing happens.
        /// </summary>
        private void btn_Administration_Click(object sender, EventArgs e)
        {
            var dbAccess = new PersistentRetail();
            if (!dbAccess.CheckPermission(PersistentRetail.PermissionEnum.pos_administration))
            {
                XtraMessageBox.Show(new Models.Errors.Error(dbAccess.ErrorNo, dbAccess.ErrorDescription).ToString());
                return;
            }

            var administrationForm = new frm_administration_sub_menu();
            administrationForm.ShowDialog();

            if (administrationForm.id == 1)
            {
                IOverlaySplashScreenHandle loading = null;
                try
                {
                    loading = LoadingDialog();
                    var sessions = new Forms.main.frm_sessions();
                    sessions.ShowDialog();

                    DisposeLoadingDialog(loading);
                }
                finally
                {
                    DisposeLoadingDialog(loading);
                }
            }
            else if (administrationForm.id == 2)
            {
                if (!Setting.device_management.IsVCRActive) return; //return if VCR is not activeated

                Models.PaymentSystems.PaymentSystemsEnum paymentSystemsEnum = Models.PaymentSystems.PaymentSystemsEnum.Default;
                if (Setting.device_management.VCRAcquiringIngenicoEnabled && Setting.device_management.VCRAcquiringPAXEnabled)
                {
                    DynamicAction[] dynamicActions = new DynamicAction[] { new DynamicAction() { id = -1, caption = StringTable.Get(unchecked(-479217182 - -1657644000) ^ 1178426080) }
                    , new DynamicAction() { id = -2, caption = StringTable.Get(9775188 ^ 9776910) }
                    };

                    var frmPSSelect = new frm_cash_option_select(dynamicActions);
                    DialogResult result = frmPSSelect.ShowDialog(this);

                    // Any result other than OK, or an unknown id, ends the action without sending
                    // a command.
                    if (result != DialogResult.OK) return;

                    if (frmPSSelect.id == -1) //Ingenico
                    {
                        paymentSystemsEnum = Models.PaymentSystems.PaymentSystemsEnum.Ingenico;
                    }
                    else if(frmPSSelect.id == -2) //PAX
                    {
                        paymentSystemsEnum = Models.PaymentSystems.PaymentSystemsEnum.PAX;
                    }
                    else
                    {
                        return;
                    }
                }
                else if (Setting.device_management.VCRAcquiringIngenicoEnabled) //only Ingenico 
                {
                    paymentSystemsEnum = Models.PaymentSystems.PaymentSystemsEnum.Ingenico;
                }
                else if (Setting.device_management.VCRAcquiringPAXEnabled) //only PAX
                {
                    paymentSystemsEnum = Models.PaymentSystems.PaymentSystemsEnum.PAX;
                }
                else
                {
                    return;
                }

                var loadingVCR = LoadingDialog();
                VCRPersistent vcr = new VCRPersistent();

                var input = new VCRPaymentSystemPaymentSystemId() {
                    payment_system_id = paymentSystemsEnum,
                };
                // Blocks the UI thread until the VCR command returns. Task.Run keeps the async
                // command's continuations off that blocked thread.
                _ = Task.Run(async () => await vcr.SendCommandAsync(input, MethodsEnum.Acquiring_Totals)).Result;

                DisposeLoadingDialog(loadingVCR);

                // VCRPersistent reports failure through ErrorNo, checked after the overlay is
                // already closed.
                if(vcr.ErrorNo != 0)
                {
                    new frm_message(new Models.Errors.Error(vcr.ErrorNo, vcr.ErrorDescription),this);
                    return;
                }
            }
        }

        private void btn_Machine_Click(object sender, EventArgs e)
        {
            new Forms.Main.frm_about(this);
        }

        private void frm_main_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Runs after Load. The VCR process starts only when VCR is active and not already running;
        /// the second process is checked and started whenever it is not running.
        /// </summary>
        private void frm_main_Shown(object sender, EventArgs e)
        {
            if (Setting.device_management.IsVCRActive && !SystemProcess.isProcessWorking(Setting.regosvcr_process_name))
            {
                SystemProcess.StartProcess(Setting.device_management.VCRPath);
            }

            if (!SystemProcess.isProcessWorking(Setting.regoscs_process_name))
            {
                SystemProcess.StartProcess(Setting.cash_settings.cs_path);
            }
        }

        /// <summary>
        /// Opens a cash session. Error 3000 is shown when no POS reference or no user is set. A
        /// non-blank result prints the open-session cheque, and the user label is refreshed. When
        /// VCR is active, it warns when the available Z-report count is at or below the configured
        /// threshold. With a threshold of 10, a count of 10 warns and 11 does not.
        /// </summary>
        private async void btn_OpenSession_Click(object sender, EventArgs e)
        {
            IOverlaySplashScreenHandle loading = null;
            try
            {
                this.btn_CashOpen.Enabled = false;

                loading = LoadingDialog();

                var db = new SybeTo.Persistents.Retail.PersistentRetail();
                if (Branch.GetPOSRef() > 0 && Branch.GetUserId() > 0)
                {
                    var iCashSessionOpen = await db.CashSessionOpen();

                    if (db.ErrorNo > 0)
                    {
                        DisposeLoadingDialog(loading);
                        this.btn_CashOpen.Enabled = true;

                        new frm_message(new Models.Errors.Error(db.ErrorNo, db.ErrorDescription), this);
                        return;
                    }

                    if (!string.IsNullOrWhiteSpace(iCashSessionOpen))
                    {
                        db.PrintOpenSessionReportCheque();
                    }

                    LoadUserInformation();

                    //vcr control
                    if (Setting.device_management.IsVCRActive)
                    {
                        VCRPersistent vcr = new VCRPersistent();
                        VCROverflowInfo overflow = vcr.GetOverflowInfo();
                        if(vcr.ErrorNo == 0 && overflow.AvaialableZReportCount <= Setting.device_management.ZReportRemainingQuantityWarning)
                        {
                            // The warning text comes from Languages, with a table-string
                            // placeholder replaced by the remaining count.
                            new frm_message(Languages.GetValue(StringTable.Get(unchecked(-1750338783 + -188753607) ^ -1939255190)).Replace(StringTable.Get(unchecked(-(2084325863)) ^ -2084492655), overflow.AvaialableZReportCount.ToString()), this);
                        }

                    }
                }
                else
                {
                    DisposeLoadingDialog(loading);
                    this.btn_CashOpen.Enabled = true;
                    new frm_message(new Models.Errors.Error(3000, ""), this);
                    return;
                }
            }
            finally
            {
                DisposeLoadingDialog(loading);
                this.btn_CashOpen.Enabled = true;
            }
        }

        /// <summary>
        /// Shows the cash journal list after a permission check. The form is disabled meanwhile,
        /// and the finally re-enables it, including after the permission-refusal return.
        /// </summary>
        private void btn_OperationList_Click(object sender, EventArgs e)
        {
            if (!this.btn_OperationList.Enabled) return;
            this.btn_OperationList.Enabled = false;
            this.Enabled = false;

            IOverlaySplashScreenHandle loading = null;
            PersistentRetail db = new PersistentRetail();
            try
            {
                loading = LoadingDialog();

                if (!db.CheckPermission(PersistentRetail.PermissionEnum.cash_operation_select))
                {
                    XtraMessageBox.Show(new Models.Errors.Error(db.ErrorNo, db.ErrorDescription).ToString());
                    return;
                }
                var frm = new Forms.frm_cash_journal_list();
                frm.ShowDialog();
            }
            finally
            {
                DisposeLoadingDialog(loading);
                this.Enabled = true;
                this.btn_OperationList.Enabled = true;
            }
        }

        /// <summary>
        /// Shows the report form after a permission check, with the button and form disabled until
        /// the modal form closes.
        /// </summary>
        private void btn_Report_Click(object sender, EventArgs e)
        {
            if (!this.btn_Report.Enabled) return;
            this.btn_Report.Enabled = false;
            this.Enabled = false;

            var db = new PersistentRetail();
            if (!db.CheckPermission(SybeTo.Persistents.Retail.PersistentRetail.PermissionEnum.retail_cash_report_select))
            {
                XtraMessageBox.Show(new Models.Errors.Error(db.ErrorNo, db.ErrorDescription).ToString());
            }
            else
            {
                frm_report reportFrm = new frm_report();
                reportFrm.ShowDialog();
            }
            this.btn_Report.Enabled = true;
            this.Enabled = true;
        }

        /// <summary>
        /// Opens the settings chooser after a permission check. 1 opens cash settings with the same
        /// PersistentRetail instance. 2 opens device management. 3 opens connection settings and,
        /// on OK, a full re-login. 4 opens the about form. Any other id does nothing.
        /// </summary>
        private void btn_Setting_Click(object sender, EventArgs e)
        {
            var db = new PersistentRetail();
            if (!db.CheckPermission(PersistentRetail.PermissionEnum.cash_setting))
            {
                XtraMessageBox.Show(new Models.Errors.Error(db.ErrorNo, db.ErrorDescription).ToString());
                return;
            }

            var settingSelectFrm = new frm_setting_select();
            settingSelectFrm.ShowDialog();

            if (settingSelectFrm.id == 1) //Cash Setting
            {
                new Forms.frm_cash_settings(ref db).ShowDialog();
            }
            else if (settingSelectFrm.id == 2) //Device Management
            {
                new Forms.frm_device_mangement().ShowDialog();
            }
            else if (settingSelectFrm.id == 3) //Connection Setting
            {
                var frm = new frm_connection_settings(false);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    ResetLoginUser();
                }
            }
            else if (settingSelectFrm.id == 4)
            {
                new Forms.Main.frm_about(this);
            }
        }

        /// <summary>
        /// Logs out and back in. It hides the working controls, records the logout, sets the user
        /// id to 0 and shows the login dialog. On OK it reloads connection settings, reruns the
        /// startup sequence, then restores captions, visibility and user info. Cancelling exits the
        /// application.
        /// </summary>
        private void ResetLoginUser()
        {
            //clear form 
            lbl_user.Visible = false;
            lbl_branch.Visible = false;
            temp_loading.Visible = false;
            btn_RemoteHelp.Visible = false;
            pnl_toolBox.Visible = false;

            var updateCashDeviceUserId = new PersistentRetail();
            updateCashDeviceUserId.AddLogOut_ToHistory();

            Branch.SetUserId(0);

            var formauth = new frm_auth();
            if (formauth.ShowDialog() == DialogResult.OK)
            {
                // Re-read from Setting.path_connection before the startup sequence, so its calls
                // and LoadLanguages's status line use the current file contents.
                Setting.connection = IOwithEncrypt<ConnectionSettingModel>.Read(Setting.path_connection, true);
                CheckAppConnectionSettings();

                LoadLanguages();

                temp_loading.Visible = true;
                btn_RemoteHelp.Visible = true;
                pnl_toolBox.Visible = true;
                lbl_user.Visible = true;
                lbl_branch.Visible = true;

                LoadUserInformation();
            }
            else
                Application.Exit();
        }

        private void btn_Change_Click(object sender, EventArgs e)
        {
            ResetLoginUser();
        }

        /// <summary>
        /// Asks for confirmation; Close then runs frm_main_FormClosing with its session-closing
        /// rules. The button is disabled at startup in Shell mode.
        /// </summary>
        private void btn_Exit_Click(object sender, EventArgs e)
        {
            var frmYesNo = new frm_message_yes_no(Languages.GetValue(StringTable.Get(unchecked(-(32974299)) ^ -32972999)));
            if (frmYesNo.DialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                Close();
            }
        }

        /// <summary>
        /// After confirmation, starts an external program from table strings as file name and
        /// arguments. No shell and no window are used.
        /// </summary>
        private void btn_RemoteHelp_Click(object sender, EventArgs e)
        {
            var frmYesNo = new frm_message_yes_no(Languages.GetValue(StringTable.Get(unchecked(1568150702 - 2100543571) ^ -532393701)));
            if (frmYesNo.DialogResult != System.Windows.Forms.DialogResult.Yes) return;

            System.Diagnostics.Process startProcess = new System.Diagnostics.Process();
            startProcess.StartInfo = new System.Diagnostics.ProcessStartInfo(StringTable.Get(unchecked(638249214 + 529497052) ^ 1167745354), StringTable.Get(-329514042 ^ -329513374))
            {
                CreateNoWindow = true,
                UseShellExecute = false,
                WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden,
            };
            startProcess.Start();
        }

        /// <summary>
        /// Fires every 1000 ms. It returns early unless connect_to_tcp is set. Exceptions from
        /// SendStatus are swallowed here; in an async void handler they would otherwise be rethrown
        /// on the UI thread.
        /// </summary>
        private async void Timer_Status_Tick(object sender, EventArgs e)
        {
            if (!Setting.cash_settings.connect_to_tcp) return;

            try
            {
                await SendStatus();
            }
            catch (Exception)
            {
            }
        }

        private void Timer_Refresh_Tick(object sender, EventArgs e)
        {
            // Shows the current input language's three-letter code in upper case (English gives
            // ENG), a separator, then the local date and time.
            lbl_time.Text = InputLanguage.CurrentInputLanguage.Culture.ThreeLetterISOLanguageName.ToUpper() + StringTable.Get(unchecked(1833756926 - -124129803) ^ 1957886241) + DateTime.Now.ToString();
        }

        /// <summary>
        /// Disposes the components container, which owns the three Windows Forms timers and both
        /// image collections created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The toolbox is a 3-row grid of 100-pixel-high buttons: open, X report
        /// and close; sale, operation list and report; then change and exit, each 270 wide. It sits
        /// between dark top and bottom bars, with icons at the top right. The timers tick every
        /// 500, 1000 and 5000 ms, and all form and button event handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_main));
            this.pnl_toolBox = new DevExpress.XtraEditors.PanelControl();
            this.btn_OperationList = new DevExpress.XtraEditors.SimpleButton();
            this.img_buttons = new DevExpress.Utils.ImageCollection(this.components);
            this.btn_XReport = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Report = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Change = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Exit = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Sale = new DevExpress.XtraEditors.SimpleButton();
            this.btn_CashClose = new DevExpress.XtraEditors.SimpleButton();
            this.btn_CashOpen = new DevExpress.XtraEditors.SimpleButton();
            this.img_small = new DevExpress.Utils.ImageCollection(this.components);
            this.pnl_top = new DevExpress.XtraEditors.PanelControl();
            this.pb_Status = new System.Windows.Forms.PictureBox();
            this.lbl_time = new System.Windows.Forms.Label();
            this.lbl_user = new System.Windows.Forms.Label();
            this.pnl_bottom = new DevExpress.XtraEditors.PanelControl();
            this.lbl_branch = new System.Windows.Forms.Label();
            this.btn_RemoteHelp = new DevExpress.XtraEditors.SimpleButton();
            this.tmr_Refresh = new System.Windows.Forms.Timer(this.components);
            this.temp_loading = new System.Windows.Forms.PictureBox();
            this.lbl_POSRef = new DevExpress.XtraEditors.LabelControl();
            this.lbl_version = new DevExpress.XtraEditors.LabelControl();
            this.lbl_processing = new DevExpress.XtraEditors.LabelControl();
            this.tmr_Status = new System.Windows.Forms.Timer(this.components);
            this.tmr_CheckSn = new System.Windows.Forms.Timer(this.components);
            this.lbl_SyncDt = new DevExpress.XtraEditors.LabelControl();
            this.lbl_waitSync = new DevExpress.XtraEditors.LabelControl();
            this.btn_SyncCheck = new DevExpress.XtraEditors.SimpleButton();
            this.pb_Update = new System.Windows.Forms.PictureBox();
            this.btn_Setting = new System.Windows.Forms.PictureBox();
            this.btn_Continue = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Administration = new System.Windows.Forms.PictureBox();
            this.btn_Machine = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_toolBox)).BeginInit();
            this.pnl_toolBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_buttons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_small)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_top)).BeginInit();
            this.pnl_top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Status)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_bottom)).BeginInit();
            this.pnl_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.temp_loading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Update)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Setting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Administration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Machine)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_toolBox
            // 
            this.pnl_toolBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnl_toolBox.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnl_toolBox.Appearance.Options.UseBackColor = true;
            this.pnl_toolBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnl_toolBox.Controls.Add(this.btn_OperationList);
            this.pnl_toolBox.Controls.Add(this.btn_XReport);
            this.pnl_toolBox.Controls.Add(this.btn_Report);
            this.pnl_toolBox.Controls.Add(this.btn_Change);
            this.pnl_toolBox.Controls.Add(this.btn_Exit);
            this.pnl_toolBox.Controls.Add(this.btn_Sale);
            this.pnl_toolBox.Controls.Add(this.btn_CashClose);
            this.pnl_toolBox.Controls.Add(this.btn_CashOpen);
            this.pnl_toolBox.Location = new System.Drawing.Point(158, 174);
            this.pnl_toolBox.Name = StringTable.Get(-158612731 ^ -158612339);
            this.pnl_toolBox.Size = new System.Drawing.Size(543, 301);
            this.pnl_toolBox.TabIndex = 26;
            this.pnl_toolBox.UseDisabledStatePainter = false;
            // 
            // btn_OperationList
            // 
            this.btn_OperationList.AllowFocus = false;
            this.btn_OperationList.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.btn_OperationList.Appearance.BorderColor = System.Drawing.Color.Gray;
            this.btn_OperationList.Appearance.Font = new System.Drawing.Font(StringTable.Get(~310215370 ^ -310216043), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_OperationList.Appearance.Options.UseBackColor = true;
            this.btn_OperationList.Appearance.Options.UseBorderColor = true;
            this.btn_OperationList.Appearance.Options.UseFont = true;
            this.btn_OperationList.Appearance.Options.UseTextOptions = true;
            this.btn_OperationList.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btn_OperationList.AppearanceHovered.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_OperationList.AppearanceHovered.Font = new System.Drawing.Font(StringTable.Get(-1769451729 ^ -1769453425), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_OperationList.AppearanceHovered.Options.UseBackColor = true;
            this.btn_OperationList.AppearanceHovered.Options.UseFont = true;
            this.btn_OperationList.AppearanceHovered.Options.UseTextOptions = true;
            this.btn_OperationList.AppearanceHovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btn_OperationList.AppearancePressed.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_OperationList.AppearancePressed.Font = new System.Drawing.Font(StringTable.Get(365469699 ^ -909175447 ^ -603475254), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_OperationList.AppearancePressed.Options.UseBackColor = true;
            this.btn_OperationList.AppearancePressed.Options.UseFont = true;
            this.btn_OperationList.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btn_OperationList.ImageOptions.ImageIndex = 8;
            this.btn_OperationList.ImageOptions.ImageList = this.img_buttons;
            this.btn_OperationList.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btn_OperationList.Location = new System.Drawing.Point(181, 99);
            this.btn_OperationList.Name = StringTable.Get(-1395782619 ^ -1395782767);
            this.btn_OperationList.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_OperationList.Size = new System.Drawing.Size(180, 100);
            this.btn_OperationList.TabIndex = 31;
            this.btn_OperationList.Text = StringTable.Get(1400534611 ^ 1400533387);
            this.btn_OperationList.Click += new System.EventHandler(this.btn_OperationList_Click);
            // 
            // img_buttons
            // 
            this.img_buttons.ImageSize = new System.Drawing.Size(32, 32);
            this.img_buttons.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringTable.Get(unchecked(1914488957 + -1808783347) ^ 105707382))));
            this.img_buttons.Images.SetKeyName(0, StringTable.Get(~974233628 ^ -974235685));
            this.img_buttons.Images.SetKeyName(1, StringTable.Get(1636326204 ^ 1636324180));
            this.img_buttons.Images.SetKeyName(2, StringTable.Get(175369804 << 5 ^ 1316864304));
            this.img_buttons.Images.SetKeyName(3, StringTable.Get(~1958620718 ^ -1958618867));
            this.img_buttons.Images.SetKeyName(4, StringTable.Get(-768863047 >> 1 ^ -384433318));
            this.img_buttons.Images.SetKeyName(5, StringTable.Get(-56820962 ^ -56823258));
            this.img_buttons.Images.SetKeyName(6, StringTable.Get(1310155177 ^ 1310157019));
            this.img_buttons.Images.SetKeyName(7, StringTable.Get(-1283045146 ^ -1283047100));
            this.img_buttons.Images.SetKeyName(8, StringTable.Get(1954445305 ^ -1080007800 ^ -874635845));
            this.img_buttons.Images.SetKeyName(9, StringTable.Get(-2008220175 ^ -2008222707));
            this.img_buttons.Images.SetKeyName(10, StringTable.Get(-475197244 ^ -475194656));
            // 
            // btn_XReport
            // 
            this.btn_XReport.AllowFocus = false;
            this.btn_XReport.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.btn_XReport.Appearance.BorderColor = System.Drawing.Color.Gray;
            this.btn_XReport.Appearance.Font = new System.Drawing.Font(StringTable.Get(813463797 ^ 813465429), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_XReport.Appearance.Options.UseBackColor = true;
            this.btn_XReport.Appearance.Options.UseBorderColor = true;
            this.btn_XReport.Appearance.Options.UseFont = true;
            this.btn_XReport.Appearance.Options.UseTextOptions = true;
            this.btn_XReport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btn_XReport.AppearanceHovered.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_XReport.AppearanceHovered.Font = new System.Drawing.Font(StringTable.Get(-124620027 ^ 262131949 ^ -150100920), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_XReport.AppearanceHovered.Options.UseBackColor = true;
            this.btn_XReport.AppearanceHovered.Options.UseFont = true;
            this.btn_XReport.AppearanceHovered.Options.UseTextOptions = true;
            this.btn_XReport.AppearanceHovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btn_XReport.AppearancePressed.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_XReport.AppearancePressed.Font = new System.Drawing.Font(StringTable.Get(1326238120 ^ 1326239240), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_XReport.AppearancePressed.Options.UseBackColor = true;
            this.btn_XReport.AppearancePressed.Options.UseFont = true;
            this.btn_XReport.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btn_XReport.ImageOptions.ImageIndex = 9;
            this.btn_XReport.ImageOptions.ImageList = this.img_buttons;
            this.btn_XReport.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btn_XReport.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btn_XReport.Location = new System.Drawing.Point(181, 0);
            this.btn_XReport.Name = StringTable.Get(-1110723829 ^ -1110722223);
            this.btn_XReport.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_XReport.Size = new System.Drawing.Size(180, 100);
            this.btn_XReport.TabIndex = 27;
            this.btn_XReport.Text = StringTable.Get(1636326204 ^ 1636323658);
            this.btn_XReport.Click += new System.EventHandler(this.btn_XReport_Click);
            // 
            // btn_Report
            // 
            this.btn_Report.AllowFocus = false;
            this.btn_Report.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.btn_Report.Appearance.BorderColor = System.Drawing.Color.Gray;
            this.btn_Report.Appearance.Font = new System.Drawing.Font(StringTable.Get(-881894809 ^ -881893945), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Report.Appearance.Options.UseBackColor = true;
            this.btn_Report.Appearance.Options.UseBorderColor = true;
            this.btn_Report.Appearance.Options.UseFont = true;
            this.btn_Report.Appearance.Options.UseTextOptions = true;
            this.btn_Report.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btn_Report.AppearanceHovered.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_Report.AppearanceHovered.Font = new System.Drawing.Font(StringTable.Get(-1159272377 ^ -1159270425), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Report.AppearanceHovered.Options.UseBackColor = true;
            this.btn_Report.AppearanceHovered.Options.UseFont = true;
            this.btn_Report.AppearanceHovered.Options.UseTextOptions = true;
            this.btn_Report.AppearanceHovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btn_Report.AppearancePressed.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_Report.AppearancePressed.Font = new System.Drawing.Font(StringTable.Get(100972027 ^ 100971099), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Report.AppearancePressed.Options.UseBackColor = true;
            this.btn_Report.AppearancePressed.Options.UseFont = true;
            this.btn_Report.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btn_Report.ImageOptions.ImageIndex = 10;
            this.btn_Report.ImageOptions.ImageList = this.img_buttons;
            this.btn_Report.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btn_Report.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btn_Report.Location = new System.Drawing.Point(360, 99);
            this.btn_Report.Name = StringTable.Get(-881894809 ^ -881897223);
            this.btn_Report.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_Report.Size = new System.Drawing.Size(180, 100);
            this.btn_Report.TabIndex = 26;
            this.btn_Report.Text = StringTable.Get(-1079754424 ^ -1079751682);
            this.btn_Report.Click += new System.EventHandler(this.btn_Report_Click);
            // 
            // btn_Change
            // 
            this.btn_Change.AllowFocus = false;
            this.btn_Change.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.btn_Change.Appearance.BorderColor = System.Drawing.Color.Gray;
            this.btn_Change.Appearance.Font = new System.Drawing.Font(StringTable.Get(~-2068414069 ^ 2068412884), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Change.Appearance.Options.UseBackColor = true;
            this.btn_Change.Appearance.Options.UseBorderColor = true;
            this.btn_Change.Appearance.Options.UseFont = true;
            this.btn_Change.Appearance.Options.UseTextOptions = true;
            this.btn_Change.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btn_Change.AppearanceHovered.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_Change.AppearanceHovered.Font = new System.Drawing.Font(StringTable.Get(1966508442 ^ 1966509626), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Change.AppearanceHovered.Options.UseBackColor = true;
            this.btn_Change.AppearanceHovered.Options.UseFont = true;
            this.btn_Change.AppearanceHovered.Options.UseTextOptions = true;
            this.btn_Change.AppearanceHovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btn_Change.AppearancePressed.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_Change.AppearancePressed.Font = new System.Drawing.Font(StringTable.Get(-1666170608 << 1 ^ 962626944), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Change.AppearancePressed.Options.UseBackColor = true;
            this.btn_Change.AppearancePressed.Options.UseFont = true;
            this.btn_Change.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btn_Change.ImageOptions.ImageIndex = 2;
            this.btn_Change.ImageOptions.ImageList = this.img_buttons;
            this.btn_Change.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btn_Change.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btn_Change.Location = new System.Drawing.Point(2, 198);
            this.btn_Change.Name = StringTable.Get(175369804 << 5 ^ 1316864856);
            this.btn_Change.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_Change.Size = new System.Drawing.Size(270, 100);
            this.btn_Change.TabIndex = 25;
            this.btn_Change.Text = StringTable.Get(unchecked(1568150702 - 2100543571) ^ -532390217);
            this.btn_Change.Click += new System.EventHandler(this.btn_Change_Click);
            // 
            // btn_Exit
            // 
            this.btn_Exit.AllowFocus = false;
            this.btn_Exit.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.btn_Exit.Appearance.BorderColor = System.Drawing.Color.Gray;
            this.btn_Exit.Appearance.Font = new System.Drawing.Font(StringTable.Get(-597246279 ^ -597247719), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Exit.Appearance.Options.UseBackColor = true;
            this.btn_Exit.Appearance.Options.UseBorderColor = true;
            this.btn_Exit.Appearance.Options.UseFont = true;
            this.btn_Exit.Appearance.Options.UseTextOptions = true;
            this.btn_Exit.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btn_Exit.AppearanceHovered.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_Exit.AppearanceHovered.Font = new System.Drawing.Font(StringTable.Get(-597246279 ^ -597247719), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Exit.AppearanceHovered.Options.UseBackColor = true;
            this.btn_Exit.AppearanceHovered.Options.UseFont = true;
            this.btn_Exit.AppearanceHovered.Options.UseTextOptions = true;
            this.btn_Exit.AppearanceHovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btn_Exit.AppearancePressed.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_Exit.AppearancePressed.Font = new System.Drawing.Font(StringTable.Get(2070739586 ^ 2070740258), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Exit.AppearancePressed.Options.UseBackColor = true;
            this.btn_Exit.AppearancePressed.Options.UseFont = true;
            this.btn_Exit.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btn_Exit.ImageOptions.ImageIndex = 3;
            this.btn_Exit.ImageOptions.ImageList = this.img_buttons;
            this.btn_Exit.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btn_Exit.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btn_Exit.Location = new System.Drawing.Point(270, 198);
            this.btn_Exit.Name = StringTable.Get(1958612777 ^ 1958609967);
            this.btn_Exit.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_Exit.Size = new System.Drawing.Size(270, 100);
            this.btn_Exit.TabIndex = 24;
            this.btn_Exit.Text = StringTable.Get(-1210805391 ^ -1210804117);
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // btn_Sale
            // 
            this.btn_Sale.AllowFocus = false;
            this.btn_Sale.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.btn_Sale.Appearance.BorderColor = System.Drawing.Color.Gray;
            this.btn_Sale.Appearance.Font = new System.Drawing.Font(StringTable.Get(1636326204 ^ 1636326556), 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Sale.Appearance.Options.UseBackColor = true;
            this.btn_Sale.Appearance.Options.UseBorderColor = true;
            this.btn_Sale.Appearance.Options.UseFont = true;
            this.btn_Sale.Appearance.Options.UseTextOptions = true;
            this.btn_Sale.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btn_Sale.AppearanceHovered.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_Sale.AppearanceHovered.Font = new System.Drawing.Font(StringTable.Get(-768863047 >> 1 ^ -384430596), 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Sale.AppearanceHovered.Options.UseBackColor = true;
            this.btn_Sale.AppearanceHovered.Options.UseFont = true;
            this.btn_Sale.AppearanceHovered.Options.UseTextOptions = true;
            this.btn_Sale.AppearanceHovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btn_Sale.AppearancePressed.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_Sale.AppearancePressed.Font = new System.Drawing.Font(StringTable.Get(-1306808263 ^ -1306806375), 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Sale.AppearancePressed.Options.UseBackColor = true;
            this.btn_Sale.AppearancePressed.Options.UseFont = true;
            this.btn_Sale.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btn_Sale.ImageOptions.ImageIndex = 1;
            this.btn_Sale.ImageOptions.ImageList = this.img_buttons;
            this.btn_Sale.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btn_Sale.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btn_Sale.Location = new System.Drawing.Point(2, 99);
            this.btn_Sale.Name = StringTable.Get(~-2068414069 ^ 2068411742);
            this.btn_Sale.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_Sale.Size = new System.Drawing.Size(180, 100);
            this.btn_Sale.TabIndex = 23;
            this.btn_Sale.Text = StringTable.Get(1138027329 << 3 ^ 514281810);
            this.btn_Sale.Click += new System.EventHandler(this.btn_Sale_Click);
            // 
            // btn_CashClose
            // 
            this.btn_CashClose.AllowFocus = false;
            this.btn_CashClose.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.btn_CashClose.Appearance.BorderColor = System.Drawing.Color.Gray;
            this.btn_CashClose.Appearance.Font = new System.Drawing.Font(StringTable.Get(386623063 >> 4 ^ 24162757), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_CashClose.Appearance.Options.UseBackColor = true;
            this.btn_CashClose.Appearance.Options.UseBorderColor = true;
            this.btn_CashClose.Appearance.Options.UseFont = true;
            this.btn_CashClose.Appearance.Options.UseTextOptions = true;
            this.btn_CashClose.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btn_CashClose.AppearanceHovered.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_CashClose.AppearanceHovered.Font = new System.Drawing.Font(StringTable.Get(1455472782 ^ 1455474478), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_CashClose.AppearanceHovered.Options.UseBackColor = true;
            this.btn_CashClose.AppearanceHovered.Options.UseFont = true;
            this.btn_CashClose.AppearanceHovered.Options.UseTextOptions = true;
            this.btn_CashClose.AppearanceHovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btn_CashClose.AppearancePressed.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_CashClose.AppearancePressed.Font = new System.Drawing.Font(StringTable.Get(unchecked(-479217182 - -1657644000) ^ 1178425954), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_CashClose.AppearancePressed.Options.UseBackColor = true;
            this.btn_CashClose.AppearancePressed.Options.UseFont = true;
            this.btn_CashClose.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btn_CashClose.ImageOptions.ImageIndex = 6;
            this.btn_CashClose.ImageOptions.ImageList = this.img_buttons;
            this.btn_CashClose.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btn_CashClose.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btn_CashClose.Location = new System.Drawing.Point(360, 0);
            this.btn_CashClose.Name = StringTable.Get(-768863047 >> 1 ^ -384433704);
            this.btn_CashClose.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_CashClose.Size = new System.Drawing.Size(180, 100);
            this.btn_CashClose.TabIndex = 22;
            this.btn_CashClose.Text = StringTable.Get(~310215370 ^ -310217057);
            this.btn_CashClose.Click += new System.EventHandler(this.btn_CloseSession_Click);
            // 
            // btn_CashOpen
            // 
            this.btn_CashOpen.AllowFocus = false;
            this.btn_CashOpen.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.btn_CashOpen.Appearance.BorderColor = System.Drawing.Color.Gray;
            this.btn_CashOpen.Appearance.Font = new System.Drawing.Font(StringTable.Get(-1395782619 ^ -1395782779), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_CashOpen.Appearance.Options.UseBackColor = true;
            this.btn_CashOpen.Appearance.Options.UseBorderColor = true;
            this.btn_CashOpen.Appearance.Options.UseFont = true;
            this.btn_CashOpen.Appearance.Options.UseTextOptions = true;
            this.btn_CashOpen.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btn_CashOpen.AppearanceHovered.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_CashOpen.AppearanceHovered.Font = new System.Drawing.Font(StringTable.Get(-878634340 ^ -878633668), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_CashOpen.AppearanceHovered.Options.UseBackColor = true;
            this.btn_CashOpen.AppearanceHovered.Options.UseFont = true;
            this.btn_CashOpen.AppearanceHovered.Options.UseTextOptions = true;
            this.btn_CashOpen.AppearanceHovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btn_CashOpen.AppearancePressed.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_CashOpen.AppearancePressed.Font = new System.Drawing.Font(StringTable.Get(unchecked(-1977947782 - 177294224) ^ 2139724362), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_CashOpen.AppearancePressed.Options.UseBackColor = true;
            this.btn_CashOpen.AppearancePressed.Options.UseFont = true;
            this.btn_CashOpen.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btn_CashOpen.ImageOptions.ImageIndex = 7;
            this.btn_CashOpen.ImageOptions.ImageList = this.img_buttons;
            this.btn_CashOpen.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btn_CashOpen.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btn_CashOpen.Location = new System.Drawing.Point(2, 0);
            this.btn_CashOpen.Name = StringTable.Get(-522635665 ^ -522633819);
            this.btn_CashOpen.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_CashOpen.Size = new System.Drawing.Size(180, 100);
            this.btn_CashOpen.TabIndex = 21;
            this.btn_CashOpen.Text = StringTable.Get(unchecked(-(255499552)) ^ -255497970);
            this.btn_CashOpen.Click += new System.EventHandler(this.btn_OpenSession_Click);
            // 
            // img_small
            // 
            this.img_small.ImageSize = new System.Drawing.Size(24, 24);
            this.img_small.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringTable.Get(unchecked(-(32974299)) ^ -32975317))));
            this.img_small.Images.SetKeyName(0, StringTable.Get(-1159272377 ^ -1159273459));
            this.img_small.Images.SetKeyName(1, StringTable.Get(-94800373 ^ -94799253));
            this.img_small.Images.SetKeyName(2, StringTable.Get(681413907 ^ 928908260 ^ 532906637));
            // 
            // pnl_top
            // 
            this.pnl_top.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.pnl_top.Appearance.Options.UseBackColor = true;
            this.pnl_top.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnl_top.Controls.Add(this.pb_Status);
            this.pnl_top.Controls.Add(this.lbl_time);
            this.pnl_top.Controls.Add(this.lbl_user);
            this.pnl_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_top.Location = new System.Drawing.Point(0, 0);
            this.pnl_top.Name = StringTable.Get(-1355356221 << 2 ^ -1126460518);
            this.pnl_top.Size = new System.Drawing.Size(876, 27);
            this.pnl_top.TabIndex = 27;
            // 
            // pb_Status
            // 
            this.pb_Status.BackColor = System.Drawing.Color.Transparent;
            this.pb_Status.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pb_Status.Dock = System.Windows.Forms.DockStyle.Right;
            this.pb_Status.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(unchecked(-1834659091 + 271421854) ^ -1563236289))));
            this.pb_Status.Location = new System.Drawing.Point(670, 0);
            this.pb_Status.Name = StringTable.Get(365469699 ^ -909175447 ^ -603473536);
            this.pb_Status.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pb_Status.Size = new System.Drawing.Size(26, 27);
            this.pb_Status.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_Status.TabIndex = 37;
            this.pb_Status.TabStop = false;
            this.pb_Status.Visible = false;
            // 
            // lbl_time
            // 
            this.lbl_time.AutoSize = true;
            this.lbl_time.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_time.Font = new System.Drawing.Font(StringTable.Get(unchecked(-(255499552)) ^ -255496204), 10F, System.Drawing.FontStyle.Bold);
            this.lbl_time.ForeColor = System.Drawing.Color.White;
            this.lbl_time.Location = new System.Drawing.Point(696, 0);
            this.lbl_time.Name = StringTable.Get(880379174 ^ 880379906);
            this.lbl_time.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lbl_time.Size = new System.Drawing.Size(180, 22);
            this.lbl_time.TabIndex = 2;
            this.lbl_time.Text = StringTable.Get(~310215370 ^ -310218743);
            this.lbl_time.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_user
            // 
            this.lbl_user.AutoSize = true;
            this.lbl_user.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_user.Font = new System.Drawing.Font(StringTable.Get(-697979122 ^ -697982438), 10F, System.Drawing.FontStyle.Bold);
            this.lbl_user.ForeColor = System.Drawing.Color.White;
            this.lbl_user.Location = new System.Drawing.Point(0, 0);
            this.lbl_user.Name = StringTable.Get(-1666170608 << 1 ^ 962629452);
            this.lbl_user.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lbl_user.Size = new System.Drawing.Size(588, 22);
            this.lbl_user.TabIndex = 1;
            this.lbl_user.Text = StringTable.Get(-399071389 ^ 761454010 ^ -984320163);
            this.lbl_user.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_bottom
            // 
            this.pnl_bottom.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.pnl_bottom.Appearance.Options.UseBackColor = true;
            this.pnl_bottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnl_bottom.Controls.Add(this.lbl_branch);
            this.pnl_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_bottom.Location = new System.Drawing.Point(0, 545);
            this.pnl_bottom.Name = StringTable.Get(unchecked(-1977947782 - 177294224) ^ 2139722742);
            this.pnl_bottom.Size = new System.Drawing.Size(876, 27);
            this.pnl_bottom.TabIndex = 28;
            // 
            // lbl_branch
            // 
            this.lbl_branch.AutoSize = true;
            this.lbl_branch.Font = new System.Drawing.Font(StringTable.Get(unchecked(-(-469803165)) ^ 469806473), 9F, System.Drawing.FontStyle.Bold);
            this.lbl_branch.ForeColor = System.Drawing.Color.White;
            this.lbl_branch.Location = new System.Drawing.Point(3, 7);
            this.lbl_branch.Name = StringTable.Get(unchecked(-1750338783 + -188753607) ^ -1939094944);
            this.lbl_branch.Size = new System.Drawing.Size(609, 14);
            this.lbl_branch.TabIndex = 0;
            this.lbl_branch.Text = StringTable.Get(-1159272377 ^ -1159272937);
            // 
            // btn_RemoteHelp
            // 
            this.btn_RemoteHelp.AllowFocus = false;
            this.btn_RemoteHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_RemoteHelp.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btn_RemoteHelp.Appearance.Font = new System.Drawing.Font(StringTable.Get(-827934531 ^ -827932899), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_RemoteHelp.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_RemoteHelp.Appearance.Options.UseBackColor = true;
            this.btn_RemoteHelp.Appearance.Options.UseFont = true;
            this.btn_RemoteHelp.Appearance.Options.UseForeColor = true;
            this.btn_RemoteHelp.Appearance.Options.UseTextOptions = true;
            this.btn_RemoteHelp.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btn_RemoteHelp.AppearanceDisabled.Options.UseTextOptions = true;
            this.btn_RemoteHelp.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btn_RemoteHelp.AppearanceHovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(54)))), ((int)(((byte)(54)))));
            this.btn_RemoteHelp.AppearanceHovered.Font = new System.Drawing.Font(StringTable.Get(1081455996 ^ 1081455324), 11F);
            this.btn_RemoteHelp.AppearanceHovered.Options.UseBackColor = true;
            this.btn_RemoteHelp.AppearanceHovered.Options.UseFont = true;
            this.btn_RemoteHelp.AppearanceHovered.Options.UseTextOptions = true;
            this.btn_RemoteHelp.AppearanceHovered.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btn_RemoteHelp.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
            this.btn_RemoteHelp.AppearancePressed.Font = new System.Drawing.Font(StringTable.Get(89270941 << 5 ^ -1438297088), 11F);
            this.btn_RemoteHelp.AppearancePressed.Options.UseBackColor = true;
            this.btn_RemoteHelp.AppearancePressed.Options.UseFont = true;
            this.btn_RemoteHelp.AppearancePressed.Options.UseTextOptions = true;
            this.btn_RemoteHelp.AppearancePressed.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btn_RemoteHelp.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_RemoteHelp.ImageOptions.ImageIndex = 1;
            this.btn_RemoteHelp.ImageOptions.ImageList = this.img_small;
            this.btn_RemoteHelp.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btn_RemoteHelp.ImageOptions.ImageToTextIndent = 6;
            this.btn_RemoteHelp.Location = new System.Drawing.Point(724, 472);
            this.btn_RemoteHelp.Name = StringTable.Get(unchecked(-1260037456 - -309276540) ^ -950762198);
            this.btn_RemoteHelp.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_RemoteHelp.Size = new System.Drawing.Size(140, 67);
            this.btn_RemoteHelp.TabIndex = 29;
            this.btn_RemoteHelp.Text = StringTable.Get(unchecked(-(2087913007)) ^ -2087913741);
            this.btn_RemoteHelp.Click += new System.EventHandler(this.btn_RemoteHelp_Click);
            // 
            // tmr_Refresh
            // 
            this.tmr_Refresh.Interval = 500;
            this.tmr_Refresh.Tick += new System.EventHandler(this.Timer_Refresh_Tick);
            // 
            // temp_loading
            // 
            this.temp_loading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.temp_loading.BackColor = System.Drawing.Color.Transparent;
            this.temp_loading.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.temp_loading.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(196146255 >> 2 ^ 49033821))));
            this.temp_loading.Location = new System.Drawing.Point(266, 68);
            this.temp_loading.Name = StringTable.Get(393205975 >> 5 ^ 12284346);
            this.temp_loading.Size = new System.Drawing.Size(321, 90);
            this.temp_loading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.temp_loading.TabIndex = 33;
            this.temp_loading.TabStop = false;
            // 
            // lbl_POSRef
            // 
            this.lbl_POSRef.Appearance.Font = new System.Drawing.Font(StringTable.Get(unchecked(-(2087913007)) ^ -2087911823), 22F, System.Drawing.FontStyle.Bold);
            this.lbl_POSRef.Appearance.Options.UseFont = true;
            this.lbl_POSRef.Appearance.Options.UseTextOptions = true;
            this.lbl_POSRef.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbl_POSRef.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_POSRef.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.lbl_POSRef.Location = new System.Drawing.Point(12, 33);
            this.lbl_POSRef.Name = StringTable.Get(1084454548 >> 1 ^ 542225620);
            this.lbl_POSRef.ShowLineShadow = false;
            this.lbl_POSRef.Size = new System.Drawing.Size(153, 32);
            this.lbl_POSRef.TabIndex = 34;
            this.lbl_POSRef.Text = StringTable.Get(456861951 ^ 456861507);
            // 
            // lbl_version
            // 
            this.lbl_version.Appearance.Font = new System.Drawing.Font(StringTable.Get(-248802700 ^ -248801836), 9F, System.Drawing.FontStyle.Bold);
            this.lbl_version.Appearance.Options.UseFont = true;
            this.lbl_version.Appearance.Options.UseTextOptions = true;
            this.lbl_version.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbl_version.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lbl_version.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_version.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.lbl_version.Location = new System.Drawing.Point(12, 68);
            this.lbl_version.Name = StringTable.Get(-248802700 ^ -248799814);
            this.lbl_version.ShowLineShadow = false;
            this.lbl_version.Size = new System.Drawing.Size(67, 32);
            this.lbl_version.TabIndex = 35;
            this.lbl_version.Text = StringTable.Get(-1888896202 << 6 ^ -630275476);
            // 
            // lbl_processing
            // 
            this.lbl_processing.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_processing.Appearance.Font = new System.Drawing.Font(StringTable.Get(-329514042 ^ -329513882), 16F, System.Drawing.FontStyle.Bold);
            this.lbl_processing.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lbl_processing.Appearance.Options.UseFont = true;
            this.lbl_processing.Appearance.Options.UseForeColor = true;
            this.lbl_processing.Appearance.Options.UseTextOptions = true;
            this.lbl_processing.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_processing.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lbl_processing.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_processing.Location = new System.Drawing.Point(158, 481);
            this.lbl_processing.Name = StringTable.Get(394984853 ^ 394980755);
            this.lbl_processing.Size = new System.Drawing.Size(543, 58);
            this.lbl_processing.TabIndex = 36;
            this.lbl_processing.Text = StringTable.Get(1958612777 ^ 1958616837);
            this.lbl_processing.Visible = false;
            // 
            // tmr_Status
            // 
            this.tmr_Status.Interval = 1000;
            this.tmr_Status.Tick += new System.EventHandler(this.Timer_Status_Tick);
            // 
            // tmr_CheckSn
            // 
            this.tmr_CheckSn.Interval = 5000;
            this.tmr_CheckSn.Tick += new System.EventHandler(this.Timer_CheckSn_Tick);
            // 
            // lbl_SyncDt
            // 
            this.lbl_SyncDt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_SyncDt.Appearance.Font = new System.Drawing.Font(StringTable.Get(-1355356221 << 2 ^ -1126459220), 9F, System.Drawing.FontStyle.Bold);
            this.lbl_SyncDt.Appearance.Options.UseFont = true;
            this.lbl_SyncDt.Appearance.Options.UseTextOptions = true;
            this.lbl_SyncDt.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_SyncDt.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_SyncDt.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.lbl_SyncDt.Location = new System.Drawing.Point(673, 100);
            this.lbl_SyncDt.Name = StringTable.Get(843239766 ^ 843235614);
            this.lbl_SyncDt.Size = new System.Drawing.Size(191, 20);
            this.lbl_SyncDt.TabIndex = 2;
            this.lbl_SyncDt.Text = StringTable.Get(unchecked(-(2084325863)) ^ -2084329837);
            // 
            // lbl_waitSync
            // 
            this.lbl_waitSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_waitSync.Appearance.Font = new System.Drawing.Font(StringTable.Get(923525444 ^ 923526884), 9F, System.Drawing.FontStyle.Bold);
            this.lbl_waitSync.Appearance.Options.UseFont = true;
            this.lbl_waitSync.Appearance.Options.UseTextOptions = true;
            this.lbl_waitSync.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_waitSync.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_waitSync.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.lbl_waitSync.Location = new System.Drawing.Point(673, 80);
            this.lbl_waitSync.Name = StringTable.Get(-768863047 >> 1 ^ -384427284);
            this.lbl_waitSync.Size = new System.Drawing.Size(191, 20);
            this.lbl_waitSync.TabIndex = 1;
            this.lbl_waitSync.Text = StringTable.Get(2117225506 ^ 2117229774);
            // 
            // btn_SyncCheck
            // 
            this.btn_SyncCheck.AllowFocus = false;
            this.btn_SyncCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SyncCheck.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(unchecked(-(-2020847648)) ^ 2020843778))));
            this.btn_SyncCheck.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btn_SyncCheck.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btn_SyncCheck.Location = new System.Drawing.Point(742, 126);
            this.btn_SyncCheck.Name = StringTable.Get(-1355356221 << 2 ^ -1126461826);
            this.btn_SyncCheck.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_SyncCheck.Size = new System.Drawing.Size(122, 22);
            this.btn_SyncCheck.TabIndex = 4;
            this.btn_SyncCheck.Text = StringTable.Get(1705138277 >> 1 ^ 852573614);
            this.btn_SyncCheck.Click += new System.EventHandler(this.btn_SyncCheck_Click);
            // 
            // pb_Update
            // 
            this.pb_Update.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_Update.BackColor = System.Drawing.Color.Transparent;
            this.pb_Update.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pb_Update.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_Update.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(unchecked(758675675 + 475303490) ^ 1233983199))));
            this.pb_Update.Location = new System.Drawing.Point(718, 33);
            this.pb_Update.Name = StringTable.Get(681413907 ^ 928908260 ^ 532913923);
            this.pb_Update.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pb_Update.Size = new System.Drawing.Size(32, 32);
            this.pb_Update.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_Update.TabIndex = 39;
            this.pb_Update.TabStop = false;
            this.pb_Update.Visible = false;
            this.pb_Update.Click += new System.EventHandler(this.pb_Update_Click);
            // 
            // btn_Setting
            // 
            this.btn_Setting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Setting.BackColor = System.Drawing.Color.Transparent;
            this.btn_Setting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Setting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Setting.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(unchecked(-(-1444036794)) ^ 1444041376))));
            this.btn_Setting.Location = new System.Drawing.Point(832, 33);
            this.btn_Setting.Name = StringTable.Get(-248802700 ^ -248807390);
            this.btn_Setting.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btn_Setting.Size = new System.Drawing.Size(32, 32);
            this.btn_Setting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_Setting.TabIndex = 40;
            this.btn_Setting.TabStop = false;
            this.btn_Setting.Click += new System.EventHandler(this.btn_Setting_Click);
            // 
            // btn_Continue
            // 
            this.btn_Continue.AllowFocus = false;
            this.btn_Continue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Continue.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btn_Continue.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btn_Continue.Location = new System.Drawing.Point(490, 33);
            this.btn_Continue.Name = StringTable.Get(~1248042971 ^ -1248038238);
            this.btn_Continue.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_Continue.Size = new System.Drawing.Size(122, 22);
            this.btn_Continue.TabIndex = 41;
            this.btn_Continue.Text = StringTable.Get(unchecked(1164192392 - 1891136535) ^ -726948651);
            this.btn_Continue.Visible = false;
            // 
            // btn_Administration
            // 
            this.btn_Administration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Administration.BackColor = System.Drawing.Color.Transparent;
            this.btn_Administration.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Administration.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Administration.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(~1958620718 ^ -1958624413))));
            this.btn_Administration.Location = new System.Drawing.Point(794, 33);
            this.btn_Administration.Name = StringTable.Get(unchecked(1833756926 - -124129803) ^ 1957882343);
            this.btn_Administration.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btn_Administration.Size = new System.Drawing.Size(32, 32);
            this.btn_Administration.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_Administration.TabIndex = 42;
            this.btn_Administration.TabStop = false;
            this.btn_Administration.Click += new System.EventHandler(this.btn_Administration_Click);
            // 
            // btn_Machine
            // 
            this.btn_Machine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Machine.BackColor = System.Drawing.Color.Transparent;
            this.btn_Machine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Machine.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Machine.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(-130326928 ^ -1535296536 ^ 1548121734))));
            this.btn_Machine.Location = new System.Drawing.Point(756, 33);
            this.btn_Machine.Name = StringTable.Get(72358723 ^ 72353795);
            this.btn_Machine.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btn_Machine.Size = new System.Drawing.Size(32, 32);
            this.btn_Machine.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_Machine.TabIndex = 43;
            this.btn_Machine.TabStop = false;
            this.btn_Machine.Click += new System.EventHandler(this.btn_Machine_Click);
            // 
            // frm_main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayoutStore = System.Windows.Forms.ImageLayout.Stretch;
            this.BackgroundImageStore = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(-1110723829 ^ -1110728611))));
            this.ClientSize = new System.Drawing.Size(876, 572);
            this.Controls.Add(this.btn_Machine);
            this.Controls.Add(this.btn_Administration);
            this.Controls.Add(this.btn_Continue);
            this.Controls.Add(this.btn_SyncCheck);
            this.Controls.Add(this.lbl_SyncDt);
            this.Controls.Add(this.lbl_waitSync);
            this.Controls.Add(this.btn_Setting);
            this.Controls.Add(this.pb_Update);
            this.Controls.Add(this.lbl_processing);
            this.Controls.Add(this.lbl_version);
            this.Controls.Add(this.lbl_POSRef);
            this.Controls.Add(this.temp_loading);
            this.Controls.Add(this.btn_RemoteHelp);
            this.Controls.Add(this.pnl_bottom);
            this.Controls.Add(this.pnl_top);
            this.Controls.Add(this.pnl_toolBox);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.Get(-329514042 ^ -329510840);
            this.Text = StringTable.Get(-158612731 ^ -158609241);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_main_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm_main_FormClosed);
            this.Load += new System.EventHandler(this.frm_main_Load);
            this.Shown += new System.EventHandler(this.frm_main_Shown);
            this.ResizeEnd += new System.EventHandler(this.frm_main_ResizeEnd);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frm_main_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.pnl_toolBox)).EndInit();
            this.pnl_toolBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.img_buttons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_small)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_top)).EndInit();
            this.pnl_top.ResumeLayout(false);
            this.pnl_top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Status)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnl_bottom)).EndInit();
            this.pnl_bottom.ResumeLayout(false);
            this.pnl_bottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.temp_loading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Update)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Setting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Administration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Machine)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Container that owns the designer components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl pnl_toolBox;
        private DevExpress.XtraEditors.SimpleButton btn_CashOpen;
        private DevExpress.XtraEditors.PanelControl pnl_top;
        private DevExpress.XtraEditors.PanelControl pnl_bottom;
        private DevExpress.Utils.ImageCollection img_small;
        private DevExpress.XtraEditors.SimpleButton btn_RemoteHelp;
        private DevExpress.XtraEditors.SimpleButton btn_CashClose;
        private DevExpress.XtraEditors.SimpleButton btn_Sale;
        private DevExpress.Utils.ImageCollection img_buttons;
        private DevExpress.XtraEditors.SimpleButton btn_Report;
        private DevExpress.XtraEditors.SimpleButton btn_Change;
        private DevExpress.XtraEditors.SimpleButton btn_Exit;
        private System.Windows.Forms.Label lbl_user;
        private System.Windows.Forms.Label lbl_branch;
        private System.Windows.Forms.Label lbl_time;
        private System.Windows.Forms.Timer tmr_Refresh;
        private DevExpress.XtraEditors.SimpleButton btn_OperationList;
        private DevExpress.XtraEditors.SimpleButton btn_XReport;
        /// <summary>
        /// Positioned by CheckAppConnectionSettings and frm_main_ResizeEnd relative to pnl_toolBox.
        /// </summary>
        private System.Windows.Forms.PictureBox temp_loading;
        private DevExpress.XtraEditors.LabelControl lbl_POSRef;
        private DevExpress.XtraEditors.LabelControl lbl_version;
        private DevExpress.XtraEditors.LabelControl lbl_processing;
        private System.Windows.Forms.Timer tmr_Status;
        /// <summary>
        /// Visible only while SendStatus or LoadRetailGUI sees a connected SignalR client.
        /// </summary>
        private System.Windows.Forms.PictureBox pb_Status;
        /// <summary>
        /// Started after login; stopped by each tick and restarted hourly by UpdateChecked while no
        /// update is found.
        /// </summary>
        private System.Windows.Forms.Timer tmr_CheckSn;
        private DevExpress.XtraEditors.LabelControl lbl_SyncDt;
        private DevExpress.XtraEditors.LabelControl lbl_waitSync;
        private DevExpress.XtraEditors.SimpleButton btn_SyncCheck;
        /// <summary>
        /// Shown by UpdateChecked when an update exists; clicking it runs pb_Update_Click.
        /// </summary>
        private System.Windows.Forms.PictureBox pb_Update;
        /// <summary>
        /// A picture box used as a button; LoadUserInformation sets its visibility from the
        /// cash_setting permission.
        /// </summary>
        private System.Windows.Forms.PictureBox btn_Setting;
        private DevExpress.XtraEditors.SimpleButton btn_Continue;
        /// <summary>
        /// A picture box used as a button; visible only with the pos_administration permission.
        /// </summary>
        private System.Windows.Forms.PictureBox btn_Administration;
        private System.Windows.Forms.PictureBox btn_Machine;
    }
}

/*
 * Part of the main form that handles API login and session renewal and runs incoming
 * synchronization, either by hand or on the auto-sync timer. SyncIncome refuses to start while a
 * run is active or the desk check has not passed. It then runs SynchronizationPersistent.Sync on a
 * background thread and wires its error, message and finish events back to the form. The finish
 * event calls SyncIncome_AfterSyncing, which clears Sync_IsRunning, restores the button and timer,
 * and broadcasts the final sync_info through SendCommand.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using GarviDex.Persistents;
using System.Net.NetworkInformation;
using System.Threading;
using Microsoft.Owin.Hosting;
using GarviDex.Models;
using Microsoft.AspNet.SignalR.Hubs;
using GarviDex.Models.WelvobexHub;
using GarviDex.Global;
using GarviDex.Models.SYS;
using GarviDex.Persistents.Sync;
using GarviDex.Properties;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraGrid.Columns;
using GarviDex.Persistents.Api.Auth;
using System.Net.Http;
using GarviDex.Models.ScaleSync;
using FirebirdSql.Data.FirebirdClient;
using GarviDex.Forms;

namespace GarviDex
{
    public partial class frm_main : DevExpress.XtraEditors.XtraForm
    {
        private async void Auth_ExecuteLogin()
        {
            // A new PersistentAuth is made per call, so ErrorNo and ErrorDescription describe only
            // this attempt; the error branch is checked first and wins over the returned flag.
            var auth_ = new PersistentAuth();
            var s = await auth_.Auth_Login();
            if (auth_.ErrorNo > 0)
            {
                var err = new Models.Error(auth_.ErrorNo, auth_.ErrorDescription);
                AddErrorMessage(0, string.Format("Ошибка входа в API, {0}", err));
            }
            else if (s == true)
            {
                AddMessage("Успешный вход в API");
                // The session timer is started only after a successful login, never after a failed
                // one.
                session_life_timer.Enabled = true;
                session_life_timer.Start();
            }
        }

        private async void ProlongSession()
        {
            var auth_ = new PersistentAuth();
            var s = await auth_.ProlongSession();
            if (auth_.ErrorNo > 0)
            {
                AddErrorMessage(0, string.Format("Error: [{0}] {1}", auth_.ErrorNo, auth_.ErrorDescription));
                // One retry is made after a reported error; its error, if any, is only logged.
                s = await auth_.ProlongSession();
                if (auth_.ErrorNo > 0)
                {
                    AddErrorMessage(0, string.Format("Error: [{0}] {1}", auth_.ErrorNo, auth_.ErrorDescription));
                }
            }
            // If the result is still false after the retry, or the first call returned false
            // without an error, the whole API connection is re-established through ConnectToApi.
            if (!s)
            {
                ConnectToApi();
            }
        }
        private void ListGridControl_DataSoursRefresh()
        {
            // Clearing DataSource first makes the grid drop its old binding before rebinding to
            // the current ConnectedCashes values.
            grid_connected_cashes.DataSource = null;
            grid_connected_cashes.DataSource = Global.Settings.Server.ConnectedCashes.Values;
        }
        private void SyncIncome()
        {
            // Re-entry guard; Sync_IsRunning is cleared only in SyncIncome_AfterSyncing.
            if (Sync_IsRunning)
            {
                AddMessage(Resources.SYNC_NOW);
                return;
            }
            if (!first_desk_checked)
            {
                AddMessage(Resources.DESK_CHECK_NOT_YET);
                return;
            }
            // Any state other than Allowed blocks the run, except NoConnection. There the user can
            // fix the connection settings; on OK, execution falls through and the sync starts.
            if (desk_status_error != (int)TcpDeskCheckState.Allowed)
            {
                if (desk_status_error == (int)DBStructureError.NoConnection)
                {
                    XtraMessageBox.Show(Resources.NO_DB_CONNECTION);
                    Hide();

                    var set = new GarviDex.Forms.frm_connection_settings();
                    if (set.ShowDialog() == DialogResult.OK)
                    {
                        Show();
                    }
                    else
                    {
                        Application.ExitThread();
                        return;
                    }
                }
                else
                {
                    AddErrorMessage(desk_status_error, "");
                    return;
                }
            }

            // The flag is set before the thread starts, so a second click or timer tick during the
            // run is refused.
            Sync_IsRunning = true;

            btn_sync.Enabled = false;

            // The auto-sync timer is paused for the run and restarted in SyncIncome_AfterSyncing.
            if (toggle_switch_auto_sync.IsOn)
            {
                stop_sync_timer();
            }

            AddMessage("");
            #region Execute synchronization
            // The Syncing state is broadcast below, before the thread can finish.
            sync_info = new TcpSyncResult()
            {
                state = TcpSyncState.Syncing,
                last_sync_timestamp_str = DateTime.Now.ToString(),
            };
            SynchronizationPersistent sync_persist = new SynchronizationPersistent();
            sync_persist.OnError += new SynchronizationPersistent.OnErrorContainer(AddSyncErrorMessage);
            sync_persist.ShowMessage += new SynchronizationPersistent.OnMessageContainer(AddMessage);
            sync_persist.OnFinish += new SynchronizationPersistent.OnFinishContainer(SyncIncome_AfterSyncing);

            if (syncThread != null)
            {
                // Any earlier sync thread still referenced is aborted before a new one replaces
                // it.
                syncThread.Abort();
                syncThread = null;
            }

            syncThread = new Thread(sync_persist.Sync) { IsBackground = true };
            // The thread receives a copy of the desk check state as it stands at start.
            syncThread.Start(new DeskInfoForSync() { desk_status_error_ = desk_status_error, first_desk_checked_ = first_desk_checked });

            SendCommand(new ServerStatusModel()
            {
                command = Command.ServerSyncinfo,
                model = sync_info
            });
            #endregion
        }
        private void SyncIncome_AfterSyncing()
        {
            if (toggle_switch_auto_sync.IsOn)
            {
                start_income_timer();
            }

            Sync_IsRunning = false;

            btn_sync.Enabled = true;

            // A HasError state set during the run is kept; otherwise the result becomes Synced
            // with a new timestamp.
            if (sync_info.state != TcpSyncState.HasError)
            {
                sync_info = new TcpSyncResult()
                {
                    state = TcpSyncState.Synced,
                    last_sync_timestamp_str = DateTime.Now.ToString(),
                };
            }

            SendCommand(new ServerStatusModel()
            {
                command = Command.ServerSyncinfo,
                model = sync_info
            });
        }
        private void timer_check_updates_Tick()
        {
            isUpdating = false;
            StartUpdateCheckingThread();

            InitializeBridge();

            // After the first tick, the update check repeats every 3600000 ms, which is one hour.
            timer_check_updates.Interval = 3600000;
            timer_check_updates.Enabled = true;
            timer_check_updates.Start();
        }

        private void btn_status_button_Click()
        {
            toggle_switch_auto_sync.Toggle();
        }

        private void SettingsInitialization()
        {
            toggle_switch_auto_sync.Enabled = true;
            btn_check_updates.Enabled = true;
            btn_update_all.Visible = false;
            btn_update_all.Enabled = true;
            // The API connection is requested before the sync buttons are enabled.
            ConnectToApi();

            btn_sync_setting.Enabled = true;
            btn_sync.Enabled = true;
        }
    }
}

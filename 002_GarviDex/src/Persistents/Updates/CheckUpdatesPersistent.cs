/*
 * Checks whether updates exist for the application itself, the local database and the connected
 * point-of-sale clients, and reports the results through events. CheckUpdates clears the shared
 * UpdateList and runs the three checks in a fixed order. Each check appends an UpdateGrid row for
 * every item whose published version is newer than the installed one, then OnFinish is raised with
 * the list. A check that hits a reported failure raises OnError with its own code (6001 app, 6002
 * database, 6003 client manifests) and returns, so the remaining checks still run.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json;
using GarviDex.Models;
using GarviDex.Models.WelvobexHub;
using GarviDex.Models.SYS;
using GarviDex.Persistents.DB;
using GarviDex.Persistents.DbUpdater;
using GarviDex.Global.Settings;

namespace GarviDex.Persistents.Updates
{
    class CheckUpdatesPersistent
    {
        public event OnErrorContainer OnError;
        public event FinishContainer OnFinish;

        private List<UpdateGrid> UpdateList { get; set; }
        private List<TCPOperatingCashConnected> ConnectedOperatingCashes_ { get; set; }
        public CheckUpdatesPersistent(ICollection<TCPOperatingCashConnected> _ConnectedOperatingCashes)
        {
            // The connected clients are copied here, so later changes to the caller's collection
            // do not affect CheckPosVer.
            ConnectedOperatingCashes_ = new List<TCPOperatingCashConnected>(_ConnectedOperatingCashes);
            UpdateList = new List<UpdateGrid>();
        }

        public void CheckUpdates()
        {
            // OnFinish receives this same list instance, so a subscriber that keeps it will see it
            // emptied and refilled on the next CheckUpdates call.
            UpdateList.Clear();

            CheckAppVer();
            CheckDbVer();
            CheckPosVer();

            OnFinish?.Invoke(UpdateList);
        }

        private void CheckAppVer()
        {
            try
            {
                WebClient webClient = new WebClient();
                string url = @"http://updates.example/products/welvobex/download/app.json";
                string json = webClient.DownloadString(Setting.UpdateServerUrl(url));
                if (string.IsNullOrWhiteSpace(json))
                {
                    return;
                }
                WelvobexUpdate upd = JsonConvert.DeserializeObject<WelvobexUpdate>(json);
                string app_ver_str = Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
                Version app_ver = new Version(app_ver_str);
                if (upd.ver_.version > app_ver)
                {
                    UpdateList.Add(new UpdateGrid()
                    {
                        name = "Cервер",
                        project = UpdateProject.App,
                        old_ver = app_ver_str,
                        new_ver = upd.ver_.version.ToString(3),
                        status = UpdateStatus.Wait
                    });
                }
            }
            catch (Exception ex)
            {
                // Any exception from the download, the JSON parsing or the version parsing ends up
                // here, and no App row is added.
                OnError?.Invoke(6001, ex.Message);
            }
        }

        private void CheckDbVer()
        {
            LocalDbPersistent pers = new LocalDbPersistent();
            int localDbVer = pers.GetLocalDbCurrentVersion();
            // The local version must be read successfully first; otherwise the web versions are
            // not fetched at all.
            if (pers.ErrorNo > 0)
            {
                Models.Error er = new Models.Error(pers.ErrorNo, pers.ErrorDescription);
                OnError?.Invoke(6002, er.ToString());
                return;
            }
            PersistentWeb pers_web = new PersistentWeb();
            int[] webDbVers = pers_web.TryGetWebVersion(3);
            if (pers_web.ErrorNo > 0)
            {
                Models.Error er = new Models.Error(pers_web.ErrorNo, pers_web.ErrorDescription);
                OnError?.Invoke(6002, er.ToString());
                return;
            }
            if (webDbVers.Length<1)
            {
                OnError?.Invoke(6002, "Нет обновлений");
                return;
            }
            // The last element is taken as the newest version. With local 5 and web [3,5,7], 7 > 5
            // adds a row; with [3,5] nothing is added. The whole array and the local version are
            // stored in the row for the later update step.
            int webDbLastVer = webDbVers[webDbVers.Length - 1];
            if (webDbLastVer > localDbVer)
            {
                UpdateList.Add(new UpdateGrid()
                {
                    name = "База данных",
                    project = UpdateProject.Db,
                    db_web_vers = webDbVers,
                    db_old_ver = localDbVer,
                    old_ver = IntOpr.ToVerStr(localDbVer),
                    new_ver = IntOpr.ToVerStr(webDbLastVer),
                    status = UpdateStatus.Wait
                });
            }
        }

        private void CheckPosVer()
        {
            Version web_pos_ver = GetWebPosVer();
            // Version is a class, so default is null here. It means the manifest was empty or its
            // download failed.
            if (web_pos_ver != default)
            {
                List<TCPOperatingCashConnected> _posConnectedList =
                    ConnectedOperatingCashes_.FindAll(t => t.app == App.POS && t._ver < web_pos_ver);
                if (ArrayOpr.NotNullAndHasLength(_posConnectedList.ToArray()))
                    foreach (TCPOperatingCashConnected pos in _posConnectedList)
                        UpdateList.Add(new UpdateGrid()
                        {
                            name = $"Касса №{pos.operating_cash_id}",
                            project = UpdateProject.Pos,
                            pos_id = pos.operating_cash_id,
                            old_ver = pos.pos_version2,
                            new_ver = web_pos_ver.ToString(3),
                            status = UpdateStatus.Wait
                        });
            }
            Version web_selfpos_ver = GetWebPosVer(false);
            if (web_selfpos_ver != default)
            {
                // Same filter as above, for SelfPOS clients against the SelfPOS manifest.
                List<TCPOperatingCashConnected> _selfposConnectedList =
                    ConnectedOperatingCashes_.FindAll(t =>
                        t.app == App.SelfPOS && t._ver < web_selfpos_ver);
                if (!ArrayOpr.NotNullAndHasLength(_selfposConnectedList.ToArray())) return;
                foreach (TCPOperatingCashConnected self in _selfposConnectedList)
                    UpdateList.Add(new UpdateGrid()
                    {
                        name = $"Касса №{self.operating_cash_id}",
                        project = UpdateProject.SelfPos,
                        pos_id = self.operating_cash_id,
                        old_ver = self.pos_version2,
                        new_ver = web_selfpos_ver.ToString(3),
                        status = UpdateStatus.Wait
                    });
            }
        }

        /// <summary>
        /// The flag chooses between the POS and the SelfPOS manifest. An empty body returns null
        /// silently, while an exception returns null and also raises OnError 6003.
        /// </summary>
        private Version GetWebPosVer(bool is_pos = true)
        {
            try
            {
                WebClient webClient = new WebClient();
                string url;
                if (is_pos)
                {
                    url = @"http://updates.example/products/welvobex/download/pos.json";
                }
                else
                {
                    url = @"http://updates.example/products/welvobex/download/selfpos.json";
                }
                string json = webClient.DownloadString(Setting.UpdateServerUrl(url));
                if (string.IsNullOrWhiteSpace(json))
                {
                    return default;
                }
                WelvobexUpdate upd = JsonConvert.DeserializeObject<WelvobexUpdate>(json);
                return upd.ver_.version;
            }
            catch (Exception ex)
            {
                OnError?.Invoke(6003, ex.Message);
                return default;
            }
        }

        public delegate void OnErrorContainer(int ErrorNo, string ErrorDescription);
        public delegate void FinishContainer(List<UpdateGrid> eUpdateList_);
    }
}

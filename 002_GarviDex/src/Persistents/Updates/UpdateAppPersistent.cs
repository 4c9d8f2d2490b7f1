/*
 * Decides whether the application needs an update from a shared list of UpdateGrid entries, then
 * starts an external updater and ends the process. The caller runs CheckUpdateApp first and calls
 * TryUpdateApp when it returns true. TryUpdateApp saves the list as JSON to upd.json in the
 * working directory. If _updater.exe is missing there, it downloads it first. Failures are not
 * thrown: they set ErrorNo to 7001 and fill ErrorDescription.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using GarviDex.Models.SYS;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Net;
using GarviDex.Models;
using GarviDex.Global.Settings;

namespace GarviDex.Persistents.Updates
{
    class UpdateAppPersistent
    {
        #region OUTPUT parameters

        public int ErrorNo { get; private set; } = 0;
        public string ErrorDescription { get; private set; } = "";

        void ClearErrorInfo()
        {
            ErrorNo = 0;
            ErrorDescription = "";
        }

        #endregion

        /// <summary>
        /// Update list
        /// </summary>
        List<UpdateGrid> UpdateList_ { get; set; }
        /// <summary>
        /// This is the same path that UpdatesPersistent reads, rewrites and deletes.
        /// </summary>
        string UpdateListPath { get; set; } = Environment.CurrentDirectory + @"\upd.json";



        public UpdateAppPersistent(List<UpdateGrid> _UpdateList)
        {
            UpdateList_ = _UpdateList;
        }

        /// <summary>
        /// Returns false only when there is no App entry, or when the entry is Ok and not newer
        /// than the running assembly.
        /// </summary>
        public bool CheckUpdateApp()
        {

            //select app info
            UpdateGrid app = UpdateList_.Find(t => t.project == UpdateProject.App);
            if (app == null)
                return false;


            // update != Ok
            if (app.status != UpdateStatus.Ok)
            {
                // A non-Ok entry always forces an update. It is set to Ok here, before
                // TryUpdateApp serializes the list, so the saved file already records it as Ok.
                app.status = UpdateStatus.Ok;
                return true;
            }

        
            //version
            Version ver = new Version(Assembly.GetExecutingAssembly().GetName().Version.ToString(3));

            //items4web version
            Version ver_items4web = new Version(app.new_ver);

            // For example, a running 1.2.3 against new_ver 1.3.0 compares as less, so an update is
            // reported.
            if (ver < ver_items4web)
            {
                return true;
            }

            return false;
        }


        public void TryUpdateApp()
        {
            //write json update info
            string data = JsonConvert.SerializeObject(UpdateList_);
            // The list is saved before the updater check, so upd.json exists even when getting the
            // updater fails and the method returns early.
            File.WriteAllText(UpdateListPath, data);


            //check install updater
            if (!CheckAndGetUpdater())
                return;


            //process name
            string cur_proc = Assembly.GetExecutingAssembly().GetName().Name;

            //process ifno
            Process prcess = new Process();
            prcess.StartInfo.FileName = Environment.CurrentDirectory + "/_updater.exe";
            prcess.StartInfo.Arguments = $"2 {cur_proc}"; // the updater takes <projectId> <processName>; 2 is this cash server

            try
            {
                //run updateer
                prcess.Start();

                //close application
                Environment.Exit(0);
            }
            catch(Exception e)
            {
                ErrorNo = 7001;
                ErrorDescription = "TryUpdateApp -> " + e.Message;

                return;
            }
        }

        private bool CheckAndGetUpdater()
        {
            // An existing file is accepted as it is, with no version or content check.
            if (!File.Exists(Environment.CurrentDirectory + "/_updater.exe"))
            {
                try
                {
                    WebClient wc = new WebClient();
                    string url = "http://updates.example:7070/estore/afiles/_updater.exe";
                    // The relative target name resolves against the process working directory,
                    // which is the folder the existence check above looks in.
                    wc.DownloadFile(Setting.UpdateServerUrl(url), "_updater.exe");

                    return true;
                }
                catch(Exception e)
                {
                    ErrorNo = 7001;
                    ErrorDescription = "CheckAndGetUpdater -> " + e.Message;


                    return false;
                }
            }

            return true;
        }
    }

}

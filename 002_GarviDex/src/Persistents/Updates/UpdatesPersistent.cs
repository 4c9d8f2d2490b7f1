/*
 * Applies a pending database update described by the Db entry of a shared UpdateGrid list, then
 * signals the result through events and ErrorNo/ErrorDescription. UpdateDb is the entry point: it
 * runs the update and raises OnFinish. It then deletes upd.json, the file UpdateAppPersistent
 * writes before starting the updater. On success the Db entry is marked Ok and the file is
 * rewritten before that deletion. Failures mark it Failed and raise OnError with 7002.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.AspNet.SignalR;
using Newtonsoft.Json;
using GarviDex.Persistents.DbUpdater;
using GarviDex.Connection;
using GarviDex.Models.SYS;
using System.IO;
using GarviDex.Models;

namespace GarviDex.Persistents.Updates
{
    class UpdatesPersistent
    {

        /// <summary>
        /// Update list
        /// </summary>
        List<UpdateGrid> UpdateList_ { get; set; }


        #region OUTPUT parameters

        public int ErrorNo { get; private set; } = 0;
        public string ErrorDescription { get; private set; } = "";

        void ClearErrorInfo()
        {
            ErrorNo = 0;
            ErrorDescription = "";
        }

        #endregion


        string UpdateListPath { get; set; } = Environment.CurrentDirectory + @"\upd.json";

        public event OnErrorContainer OnError;
        public event OnFinishContainer OnFinish;

        public UpdatesPersistent(List<UpdateGrid> _UpdateList )
        {
            UpdateList_ = _UpdateList;
        }

        public void UpdateDb()
        {
            ClearErrorInfo();

            TryUpdateDb();
            // OnFinish fires whether the update succeeded or failed. The file is deleted only
            // after the finish handlers return.
            OnFinish?.Invoke();

            //delete file
            if (File.Exists(UpdateListPath))
                File.Delete(UpdateListPath);
        }

        /// <summary>
        /// update db and rewrite update list
        /// </summary>
        bool TryUpdateDb()
        {

            try
            {
                ClearErrorInfo();

                //select db info
                UpdateGrid db = UpdateList_.Find(t => t.project == UpdateProject.Db);
                // A missing Db entry or one already marked Ok counts as nothing to do and returns
                // true without touching the file.
                if (db == null)
                    return true;


                if (db.status == UpdateStatus.Ok)
                    return true;


                //update db
                PersistentDbUpdateActions act = new PersistentDbUpdateActions();
                // The updater reports failure through its ErrorNo rather than by throwing. Any
                // value above zero marks the entry Failed.
                act.Update(db.db_old_ver, db.db_web_vers);
                if (act.ErrorNo > 0)
                {
                    Models.Error err = new Models.Error(act.ErrorNo, act.ErrorDescription);
                    db.status = UpdateStatus.Failed;

                    ErrorNo = 7002;
                    ErrorDescription = err.ToString();
                    OnError?.Invoke(7002, err.ToString());
                    return false;
                }

                db.status = UpdateStatus.Ok;


                //rewrite List
                if(File.Exists(UpdateListPath))
                {
                    string data = JsonConvert.SerializeObject(UpdateList_);
                    File.WriteAllText(UpdateListPath, data);

                    return true;
                }


                return false;
            }
            catch (Exception e)
            {
                // Any exception, including one from serializing or writing the file after a
                // successful update, marks the Db entry Failed.
                UpdateGrid db = UpdateList_.Find(t => t.project == UpdateProject.Db);
                if (db != null)
                    db.status = UpdateStatus.Failed;

                ErrorNo = 7002;
                ErrorDescription = e.Message;
                OnError?.Invoke(7002, e.Message);

                return false;
            }
        }



        public delegate void OnErrorContainer(int ErrorNo, string ErrorDescription);
        public delegate void OnFinishContainer();
    }
}

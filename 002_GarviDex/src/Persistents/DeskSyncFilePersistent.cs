/*
 * Keeps a per-serial sync record in the local database: the time of the last sync and whether it
 * succeeded, stored as XOR-encoded JSON. Read and Write each reset ErrorNo and ErrorDescription
 * first. On failure they record code 3000 and the message of the deepest of up to two nested
 * exceptions.
 */
using Newtonsoft.Json;
using GarviDex.Models.SYS;
using GarviDex.Persistents.DB;
using System;

namespace GarviDex.Persistents
{
    public class DeskSyncFilePersistent
    {
        private int ErrorNo { get; set; }
        private string ErrorDescription { get; set; }
        private void ClearErrorInfo()
        {
            ErrorNo = 0;
            ErrorDescription = "";
        }
        public DeskSyncInfo Read(string sn)
        {
            ClearErrorInfo();
            LocalDbPersistent db = new LocalDbPersistent();
            var cash = db.GetDeskSyncInfo(sn);
            // A database error returns null while this object's ErrorNo stays 0, so a caller that
            // checks only this object's ErrorNo sees no error.
            if (db.ErrorNo > 0)
            {
                return null;
            }
            try
            {
                var result = JsonConvert.DeserializeObject<DeskSyncInfo>(XOR_Extension.XOR_Decode(cash, Base64Self.base64Decode("S2V5Zm9yU3BpdG9veUh5"))); ;
                return result;
            }
            catch (Exception ex)
            {
                var message = ex.Message;
                // The message of the deepest of up to two inner exceptions replaces the outer
                // message.
                if (ex.InnerException != null)
                {
                    message = ex.InnerException.Message;

                    if (ex.InnerException.InnerException != null)
                    {
                        message = ex.InnerException.InnerException.Message;
                    }
                }
                ErrorNo = 3000;
                ErrorDescription = message;
                return null;
            }
        }
        private bool Write(bool _success, string sn)
        {
            ClearErrorInfo();
            try
            {
                // last_sync always takes the local time of this write.
                var deskSyncInfo = new DeskSyncInfo
                {
                    last_sync = DateTime.Now,
                    success = _success
                };

                var result = XOR_Extension.XOR_Encode(JsonConvert.SerializeObject(deskSyncInfo), Base64Self.base64Decode("S2V5Zm9yU3BpdG9veUh5"));

                LocalDbPersistent db = new LocalDbPersistent();
                db.Add_Edit_DeskSyncInfo(result, sn);

                // Returns true once Add_Edit_DeskSyncInfo returns without throwing; errors the
                // database object reports through its own ErrorNo are not checked here.
                return true;
            }
            catch (Exception ex)
            {
                var message = ex.Message;
                if (ex.InnerException != null)
                {
                    message = ex.InnerException.Message;

                    if (ex.InnerException.InnerException != null)
                    {
                        message = ex.InnerException.InnerException.Message;
                    }
                }
                ErrorNo = 3000;
                ErrorDescription = message;
                return false;
            }
        }
        /// <summary>
        /// A read happens only when _success is false. Every path then ends in Write with the same
        /// arguments, and Write clears any error that Read recorded.
        /// </summary>
        public bool WriteWithCheck(bool _success, string sn)
        {
            if (!_success)
            {
                DeskSyncInfo info = Read(sn);
                if (ErrorNo == 0 && info != null)
                {
                    if (!info.success)
                    {
                        return Write(_success, sn);
                    }
                }
            }
            return Write(_success, sn);
        }
    }
}

/*
 * Fetches update data over HTTP and drives the whole update run. PersistentWeb reads the list of
 * published versions. For a chosen version, it downloads an encrypted script and its hash,
 * decrypts the script, and compares the script's MD5 with the hash, retrying downloads with short
 * pauses. PersistentDbUpdateActions sequences the work: it marks the local database as updating,
 * applies each newer version's script through PersistentDb, records that version, and then clears
 * the flag. Failures are reported through ErrorNo and ErrorDescription, and each inner call clears
 * them first, so after a retry loop they describe only the last attempt.
 */
using Newtonsoft.Json;
using GarviDex.Global;
using GarviDex.Models;
using System;
using System.Net;
using System.Threading;

namespace GarviDex.Persistents.DbUpdater
{
    /// <summary>
    /// Used by PersistentDbUpdateActions to fetch the version list and the verified script text.
    /// </summary>
    class PersistentWeb
    {
        #region Error Info
        private void ClearErrorInfo()
        {
            ErrorNo = 0;
            ErrorDescription = "";
        }

        public int ErrorNo { get; private set; }
        public string ErrorDescription { get; private set; } = "";
        #endregion

        //получение версии в облаке
        public int[] TryGetWebVersion(int try_count = 3)
        {
            // Makes at most try_count requests and sleeps 500 ms after each failure, including the
            // last one. With try_count of 0 or less, no request is sent, and an empty array is
            // returned with ErrorNo 0.
            ClearErrorInfo();

            int try_number = try_count;
            bool loop_while = true;//для выхода из цикла

            int[] res = new int[0];

            while (try_number > 0 & loop_while == true)
            {
                // GetWebVersion clears the error fields itself, so on total failure ErrorNo and
                // the empty array both come from the final attempt.
                res = GetWebVersion();
                if (ErrorNo > 0)
                {
                    Error twe = new Error(ErrorNo, ErrorDescription);
                    try_number--;
                    Thread.Sleep(500);
                }
                else
                {
                    try_number = 0;
                    loop_while = false;
                }
            }

            return res;
        }
        /// <summary>
        /// Downloads JSON text, reads its version string array, and converts it to integers with
        /// ToIntArray. Any exception, from the network or from parsing, becomes 3005.
        /// </summary>
        private int[] GetWebVersion()
        {
            ClearErrorInfo();

            WebClient client = new WebClient();
            string requestUri = AuxTools.xor("39141E031233351A19A6F0A0F6B68880969B8B949B8C9B8C91849C8D9080938B");

            try
            {
                string jsonText = client.DownloadString(requestUri);
                Version version = JsonConvert.DeserializeObject<Version>(jsonText);
                return version.version.ToIntArray();
            }
            catch (System.Exception ex)
            {
                ErrorNo = 3005;
                ErrorDescription = ex.Message;
                return new int[] { };
            }
        }


        /// <summary>
        /// Returns the decrypted script for one version, or "" with an error set.
        /// </summary>
        public string TryGetUpdSql(int _version)
        {
            ClearErrorInfo();

            // Allows up to two full rounds of download, decrypt, and hash check, and each round
            // downloads both files again.
            int try_number = 2;  //может быть максимум две попытки скачать по хэшу -> если хэш попался неверный, то значит что-то не так а файлом -> выход
            bool loop_while = true;//для выхода из цикла

            string sqlText = "";

            while (try_number > 0 & loop_while == true)
            {
                byte[] updCrypt = TryDownloadUpd(_version);
                // The download helpers have already retried, so a remaining error ends the method
                // at once, before the data is used.
                if (ErrorNo > 0)
                {
                    return "";
                }
                string hashCodeStr = TryDownloadHash(_version);
                if (ErrorNo > 0)
                {
                    return "";
                }

                //расшифровка скрипта
                EncryptDecrypt eDecript = new EncryptDecrypt();
                sqlText = eDecript.Decrypt(updCrypt, true);

                // An empty decrypt result is treated as fatal, with no retry.
                if (string.IsNullOrWhiteSpace(sqlText))
                {
                    ErrorNo = 3000;
                    ErrorDescription = AuxTools.xor("34561527531C323F3D58652F2DFFE681929B938D99DEA59493A5AFA7A1AAAB");
                    return "";
                }
                else
                {
                    //проверка соответсвия по хэшу
                    if (sqlText.MD5Hash("") != hashCodeStr)
                    {
                        // A mismatch uses up one round, and the loop downloads again.
                        try_number--;
                    }
                    else
                    {
                        try_number = 0;
                        loop_while = false;
                    }

                }
            }

            // loop_while is still true only when both rounds failed the check. For example, with
            // two mismatches try_number goes 2, 1, 0, the loop ends, and the checksum error is
            // set.
            if (loop_while)
            {
                ErrorNo = 3000;
                ErrorDescription = "Контрольная сумма скрипта обновления не совпадает";
                return "";
            }

            return sqlText;
        }
        /// <summary>
        /// Uses the same retry scheme as TryGetWebVersion and also writes each failed attempt to
        /// the console.
        /// </summary>
        private byte[] TryDownloadUpd(int _version, int try_count = 3)
        {
            ClearErrorInfo();

            int try_number = try_count;
            bool loop_while = true;//для выхода из цикла

            byte[] res = new byte[0];

            while (try_number > 0 & loop_while == true)
            {
                res = DownloadUpd(_version);
                if (ErrorNo > 0)
                {
                    Error twe = new Error(ErrorNo, ErrorDescription);

                    Console.WriteLine(twe.ToString());

                    try_number--;
                    Thread.Sleep(500);
                }
                else
                {
                    try_number = 0;
                    loop_while = false;
                }
            }

            return res;
        }
        private byte[] DownloadUpd(int _version)
        {
            // The version is padded with zeros to ten digits (for example, 42 becomes
            // "0000000042") and placed between the encoded URL prefix and suffix.
            string version_string = _version.ToString("0000000000");
            ClearErrorInfo();

            WebClient client = new WebClient();
            string requestUri = AuxTools.xor("646F3C3C567E7871577E7A57747B7F477B7D647E7F656549776A65727B7E") + version_string + AuxTools.xor("C5092713332A0640");
            Console.WriteLine(requestUri);

            try
            {
                return client.DownloadData(requestUri);
            }
            catch (System.Exception ex)
            {
                ErrorNo = 3004;
                // The failing URL is added to the message so that the log shows which file could
                // not be fetched.
                ErrorDescription = ex.Message + AuxTools.xor("EC726B523C0C130A6B") + requestUri;
                return null;
            }
        }
        private string TryDownloadHash(int _version, int try_count = 3)
        {
            ClearErrorInfo();

            int try_number = try_count;
            bool loop_while = true;//для выхода из цикла

            string res = "";

            while (try_number > 0 & loop_while == true)
            {
                res = DownloadHash(_version);
                if (ErrorNo > 0)
                {
                    Error twe = new Error(ErrorNo, ErrorDescription);

                    Console.WriteLine(twe.ToString());

                    try_number--;
                    Thread.Sleep(500);
                }
                else
                {
                    try_number = 0;
                    loop_while = false;
                }
            }

            return res;
        }
        private string DownloadHash(int _version)
        {
            // Pads the version the same way as DownloadUpd, so the hash file name matches the
            // script's version.
            string version_string = _version.ToString("0000000000");
            ClearErrorInfo();

            WebClient client = new WebClient();
            string requestUri = AuxTools.xor("423A6E6E1F6B67627B1219091039150E150F1404041A64672B6E62670A0B0B31050651") + version_string + AuxTools.xor("EA8F859599839F5551");

            try
            {
                // The downloaded text is later compared verbatim with the MD5 string, so any extra
                // whitespace or a case difference counts as a mismatch.
                return client.DownloadString(requestUri);
            }
            catch (System.Exception ex)
            {
                ErrorNo = 3004;
                ErrorDescription = ex.Message;
                return string.Empty;
            }
        }

        /// <summary>
        /// Shape of the version JSON: an array of version strings.
        /// </summary>
        private class Version
        {
            public string[] version { set; get; }
        }
    }


    /// <summary>
    /// Applies every published version newer than the local one, in array order, and reports the
    /// outcome through its own error fields.
    /// </summary>
    public class PersistentDbUpdateActions
    {
        #region Error Info
        private void ClearErrorInfo()
        {
            ErrorNo = 0;
            ErrorDescription = "";
        }

        public int ErrorNo { get; private set; }
        public string ErrorDescription { get; private set; } = "";
        #endregion

        public bool Update(int local_db_cur_ver, int[] web_versions)
        {
            ClearErrorInfo();

            PersistentDb persistentDb = new PersistentDb();
            PersistentWeb persistentWeb = new PersistentWeb();


            // The flag is set before any download. It is cleared again on download, empty-script,
            // and script-execution failures, and at the end.
            persistentDb.SetUpdateToLocalDb(true);
            int first_v_num = 0;
            // Finds the first index whose version is newer than local_db_cur_ver. For example,
            // with local 5 and versions [3, 5, 6, 7], the index stops at 2, and versions 6 and 7
            // are applied. If no version is newer, nothing is applied.
            for (; first_v_num < web_versions.Length; first_v_num++)
            {
                if (web_versions[first_v_num] > local_db_cur_ver) { break; }
            }
            for (int i = first_v_num; i < web_versions.Length; i++)
            {
                string sqlText = persistentWeb.TryGetUpdSql(web_versions[i]);
                if (persistentWeb.ErrorNo > 0)
                {
                    ErrorNo = persistentWeb.ErrorNo;
                    ErrorDescription = persistentWeb.ErrorDescription;
                    persistentDb.SetUpdateToLocalDb(false);
                    return false;
                }

                if (string.IsNullOrWhiteSpace(sqlText))
                {
                    ErrorNo = 3000;
                    ErrorDescription = AuxTools.xor("282D155F2F10");
                    persistentDb.SetUpdateToLocalDb(false);
                    return false;
                }

                // Each script runs before its version is recorded, one version at a time, so the
                // history lists only versions whose script succeeded.
                persistentDb.ExecuteUpd(sqlText);

                if (persistentDb.ErrorNo > 0)
                {
                    ErrorNo = persistentDb.ErrorNo;
                    ErrorDescription = persistentDb.ErrorDescription;
                    persistentDb.SetUpdateToLocalDb(false);
                    return false;
                }
                persistentDb.AddVersionToHst(web_versions[i]);
                if (persistentDb.ErrorNo > 0)
                {
                    ErrorNo = persistentDb.ErrorNo;
                    ErrorDescription = persistentDb.ErrorDescription;
                    return false;
                }

            }
            // A failure to clear the flag makes Update return false even when every script was
            // applied.
            persistentDb.SetUpdateToLocalDb(false);

            if (persistentDb.ErrorNo > 0)
            {
                ErrorNo = persistentDb.ErrorNo;
                ErrorDescription = persistentDb.ErrorDescription;
                return false;
            }

            return true;
        }

     
    }
}

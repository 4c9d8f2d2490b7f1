/*
 * Pulls firm settings changed since the last recorded sync from the server API and upserts them
 * into the local FIRM_SETTINGS table. The public FirmSettings reads the last sync date from the
 * local SYNC_PROCESS record. It sends that date as a Unix timestamp along with this cash server's
 * id, then writes every returned row inside one database transaction. On success, the SYNC_PROCESS
 * row for this process is updated in that same transaction when start_date is at least 1. Failures
 * are reported through ErrorNo and ErrorDescription rather than exceptions; the private overload
 * asks the server for a single long value and returns 0 on failure.
 */
using GarviDex.Connection;
using GarviDex.Models;
using GarviDex.Models.Sync;
using GarviDex.Persistents.Api;
using GarviDex.Persistents.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GarviDex.Persistents.Sync
{
    internal partial class SynchronizationPersistent : FuncAreaPersistent, IPersistentError
    {
        /// <summary>
        /// Runs one sync pass for firm settings. Callers must check ErrorNo afterwards, because
        /// every failure path returns normally after filling ErrorNo and ErrorDescription.
        /// </summary>
        public async Task FirmSettings()
        {
            ClearErrorInfo();
            var ldp = new LocalDbPersistent();
            // sp[0] is read below without a length check, so the local SYNC_PROCESS record for
            // this process is expected to exist.
            var sp = ldp.Get((int)SyncProcessType.FirmSettings);
            if (ldp.ErrorNo > 0)
            {
                ErrorNo = ldp.ErrorNo;
                ErrorDescription = ldp.ErrorDescription;
                return;
            }

            DateTime spDate = sp[0].date;
            PersistentAction<FirmSettingSync[]> pa =
                        new PersistentAction<FirmSettingSync[]>("firm_settings/get_firm_settings_for_cashserv");

            // The stored sync date goes out as a Unix timestamp, so the server can limit the reply
            // to settings changed after it.
            var itemGet = new FirmSettingSyncGet()
            {
                last_update = spDate.ConvertToUnixTimestamp(),
                cash_server_id = Global.Settings.Setting.cash_server_id
            };

            FirmSettingSync[] data = await pa.Act(itemGet);
            if (pa.ErrorNo > 0)
            {
                // Any API failure is reported under the fixed code 2001, with the API's own number
                // and text kept inside the description, such as "Error: (errno:5) timeout".
                ErrorNo = 2001;
                ErrorDescription = string.Format("Error: (errno:{0}) {1}", pa.ErrorNo, pa.ErrorDescription);
                return;
            }

            // A null or empty result ends the pass before the database is opened, so the
            // SYNC_PROCESS dates are left unchanged.
            if (!data.NotNullAndHasLength())
            {
                ErrorNo = pa.ErrorNo;
                ErrorDescription = pa.ErrorDescription;
                return;
            }
            var dbc = new DBConnection();
            if (!dbc.OpenConnection())
            {
                ErrorNo = dbc.ErrorNo;
                ErrorDescription = dbc.ErrorDescription;
                return;
            }
            // All upserts share this transaction, so a failure in any of them rolls back the rows
            // already written in this pass.
            if (!dbc.StartTransact())
            {
                ErrorNo = dbc.ErrorNo;
                ErrorDescription = dbc.ErrorDescription;
                dbc.CloseConnection();
                return;
            }



            foreach (var item in data)
            {
                List<string> field = new List<string>
                {
                    "key", "value" , "last_update"
                };
                // Key and value are trimmed and quoted. The Unix timestamp becomes a local
                // DateTime whose ToString text is wrapped in single quotes, so its format follows
                // the current culture.
                List<string> value = new List<string>
                {
                    item.key.Trim().QuotedStr() ?? "",
                    item.value.Trim().QuotedStr() ?? "",
                    ("'" + item.last_update.ConvertFromUnixTimestampLocal().ToString() + "'")
                };
                // The statement reads UPDATE OR INSERT INTO FIRM_SETTINGS (key,value,last_update)
                // VALUES (<key>,<value>,'<date>') MATCHING (KEY). It updates the row with that KEY
                // if one exists and inserts a new row otherwise.
                dbc.SQL = "UPDATE OR INSERT INTO FIRM_SETTINGS (" + string.Join(",", field) + ")" +
                    " VALUES (" + string.Join(",", value) + ")" +
                                  " MATCHING (KEY)";
                // At the first failing row the whole batch is rolled back and the loop ends.
                // ErrorNo keeps this failure even if the status update that follows succeeds.
                if (!dbc.Execute())
                {
                    ErrorNo = dbc.ErrorNo;
                    ErrorDescription = dbc.ErrorDescription;
                    dbc.RollBackTransact();
                    // A fresh transaction is needed because the rollback ended the previous one,
                    // and the SYNC_PROCESS update below is committed on its own.
                    if (!dbc.StartTransact())
                    {
                        ErrorNo = dbc.ErrorNo;
                        ErrorDescription = dbc.ErrorDescription;
                        dbc.CloseConnection();
                        return;
                    }
                    dbc.SQL = "UPDATE SYNC_PROCESS SET" +
                        string.Format(" DATE='{0:yyyy.MM.dd}' WHERE PROCESS_ID={1}", 2, (int)SyncProcessType.FirmSettings);
                    if (!dbc.Execute())
                    {
                        ErrorNo = dbc.ErrorNo;
                        ErrorDescription = dbc.ErrorDescription;
                        dbc.RollBackTransact();
                        dbc.CloseConnection();
                        return;
                    }
                    if (!dbc.CommitTransact())
                    {
                        ErrorNo = dbc.ErrorNo;
                        ErrorDescription = dbc.ErrorDescription;
                        dbc.RollBackTransact();
                        dbc.CloseConnection();
                        return;
                    }
                    dbc.CloseConnection();
                    return;
                }
            }
            // start_date is a field of this class. When it holds a timestamp of 1 or more, it is
            // written to UPDATE_DATE in the same transaction as the upserts, so both commit or
            // fail together.
            if (start_date >= 1)
            {
                dbc.SQL = "UPDATE SYNC_PROCESS SET" +
                                  string.Format(" DATE='{0:yyyy.MM.dd}', UPDATE_DATE='{1}' ", 1,
                                 start_date.ConvertFromUnixTimestampLocal()) +
                                  string.Format(" WHERE PROCESS_ID={0}", (int)SyncProcessType.FirmSettings);
                if (!dbc.Execute())
                {
                    ErrorNo = dbc.ErrorNo;
                    ErrorDescription = dbc.ErrorDescription;
                    dbc.RollBackTransact();
                    dbc.CloseConnection();
                    return;
                }
                if (!dbc.CommitTransact())
                {
                    ErrorNo = dbc.ErrorNo;
                    ErrorDescription = dbc.ErrorDescription;
                    dbc.RollBackTransact();
                    dbc.CloseConnection();
                    return;
                }

            }
            else if (!dbc.CommitTransact())
            {
                ErrorNo = dbc.ErrorNo;
                ErrorDescription = dbc.ErrorDescription;
                dbc.RollBackTransact();
            }
            // Closes the connection on every path that reaches the end, including after a failed
            // commit.
            dbc.CloseConnection();
        }

        /// <summary>
        /// Asks the server for one long value with no request body. Both an API error and a result
        /// below 1 return 0, and only an API error is marked by ErrorNo 2001.
        /// </summary>
        private async Task<long> FirmSettings(long last_update)
        {
            ClearErrorInfo();

            PersistentAction<long> pa =
                        new PersistentAction<long>("firm_settings/get_last_from_update_date");

            var data = await pa.Act(null);
            if (pa.ErrorNo > 0)
            {
                ErrorNo = 2001;
                ErrorDescription = string.Format("Error: (errno:{0}) {1}", pa.ErrorNo, pa.ErrorDescription);
                return 0;
            }

            if (data < 1)
            {
                ErrorNo = pa.ErrorNo;
                ErrorDescription = pa.ErrorDescription;
                return 0;
            }

            return data;
        }
    }
}

/*
 * Sends a stored last-update time to a remote API and inserts the returned return-reason and
 * setting-configuration rows into the local database. It also pushes local retail_operation rows
 * to the API in batches and records each run's result in the sync_jobs table. The two pull methods
 * read their last-update time from LocalDbPersistent, send it as a Unix timestamp through a
 * PersistentAction, and insert every returned row inside one transaction. If an insert fails, that
 * batch is rolled back and the job is marked with status 2 in a separate transaction; a full
 * success marks it 1. Errors are reported through the class's shared ErrorNo and ErrorDescription
 * members, which each method first resets with ClearErrorInfo. The pull methods also read the
 * class member start_date for the job's dates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GarviDex.Connection;
using System.Data;
using GarviDex.Models;
using GarviDex.Models.Sync;
using GarviDex.Persistents.Api;
using GarviDex.Persistents.DB;

namespace GarviDex.Persistents.Sync
{
    internal partial class SynchronizationPersistent
    {
        /// <summary>
        /// Pulls return reasons changed since the stored sync date, inserts them into
        /// retail_return_reason and records the outcome as sync_jobs row 19. Callers must check
        /// ErrorNo afterwards, because failures return normally.
        /// </summary>
        public async Task RetailReturnReasonSync()
        {
            ClearErrorInfo();
            LocalDbPersistent localDbPersistent = new LocalDbPersistent();
            // Only the first returned entry's date is used below, so the lookup must yield at
            // least one entry for this table.
            var syncPars = localDbPersistent.Get((int)SyncTable.ctlg_RetailReturnReason);
            if (localDbPersistent.ErrorNo > 0)
            {
                ErrorNo = localDbPersistent.ErrorNo;
                ErrorDescription = localDbPersistent.ErrorDescription;
                return;
            }
            DateTime last_update = syncPars[0].date;
            PersistentAction<RetailReturnReasonSync[]> action_retail_return_reason_sync = new PersistentAction<RetailReturnReasonSync[]>("retail_return_reason_sync");
            RetailReturnReasonSyncGet par_retail_return_reason_sync = new RetailReturnReasonSyncGet();
            // The API takes the cutoff as a Unix timestamp, so the stored local DateTime is
            // converted before sending.
            par_retail_return_reason_sync.last_update = UnixTimeStamp.ConvertToUnixTimestamp(last_update);
            RetailReturnReasonSync[] result_retail_return_reason_sync = await action_retail_return_reason_sync.Act(par_retail_return_reason_sync);
            if (action_retail_return_reason_sync.ErrorNo > 0)
            {
                // Every API failure becomes code 2001, and the action's own code and text are kept
                // after the prefix 14. For example, action error 500 with text timeout gives "14:
                // (500) timeout".
                ErrorNo = 2001;
                ErrorDescription = string.Format("14: ({0:D}) {1}", action_retail_return_reason_sync.ErrorNo, action_retail_return_reason_sync.ErrorDescription);
                return;
            }
            // A null or empty result returns before the database is opened, so sync_jobs is left
            // untouched and ErrorNo stays 0.
            if (!ArrayOpr.NotNullAndHasLength(result_retail_return_reason_sync)) return;
            DBConnection dBConnection = new DBConnection();
            if (!dBConnection.OpenConnection(41))
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                return;
            }
            // One transaction covers every insert and the final job update, so either all rows and
            // the success status commit together or none do.
            if (!dBConnection.StartTransact())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.CloseConnection(217);
                return;
            }
            foreach (var row in result_retail_return_reason_sync)
            {
                List<string> sets = new List<string>() { "id", "name", "description", "enabled", "deleted", "last_update" };
                List<string> vals = new List<string>() { row.id.ToString() };
                // Name is trimmed without a null check, while a null description falls through to
                // an unquoted SQL NULL.
                vals.Add(row.name.Trim().QuotedStr() ?? "");
                vals.Add(row.description?.Trim().QuotedStr() ?? "NULL");
                // Booleans are written as integers: true gives 1 and false gives 0.
                vals.Add(Convert.ToInt32(row.enabled).ToString());
                vals.Add(Convert.ToInt32(row.deleted).ToString());
                // The row's Unix timestamp is turned back into local time and written as a quoted
                // literal in DateTime's default string form.
                vals.Add("'" + UnixTimeStamp.ConvertFromUnixTimestampLocal(row.last_update).ToString() + "'");
                // Column order in sets must match value order in vals, since both are joined
                // positionally into one statement such as insert into retail_return_reason
                // (id,name,...) values (5,...,NULL,1,0,'...').
                dBConnection.SQL = "insert into retail_return_reason (" + String.Join(",", sets) + ") values (" + String.Join(",", vals) + ")";
                if (!dBConnection.Execute())
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    // Rolling back discards every row inserted so far in this run. ErrorNo and
                    // ErrorDescription keep the insert's error unless a later step overwrites
                    // them.
                    dBConnection.RollBackTransact();
                    // A new transaction is needed after the rollback so that the failure status
                    // can be committed on its own.
                    if (!dBConnection.StartTransact())
                    {
                        ErrorNo = dBConnection.ErrorNo;
                        ErrorDescription = dBConnection.ErrorDescription;
                        dBConnection.CloseConnection(218);
                        return;
                    }
                    // Status 2 is written to job 19 without touching running_start_date.
                    dBConnection.SQL = "update sync_jobs " + string.Format("set status={0} where id={1}", 2, 19);
                    if (!dBConnection.Execute())
                    {
                        ErrorNo = dBConnection.ErrorNo; ErrorDescription = dBConnection.ErrorDescription; dBConnection.RollBackTransact();
                        dBConnection.CloseConnection(219);
                        return;
                    }
                    if (!dBConnection.CommitTransact())
                    {
                        ErrorNo = dBConnection.ErrorNo; ErrorDescription = dBConnection.ErrorDescription; dBConnection.RollBackTransact();
                        dBConnection.CloseConnection(220);
                        return;
                    }
                    dBConnection.CloseConnection(221);
                    return;
                }
            }
            // Success writes status 1 and running_start_date from start_date in the same
            // transaction as the inserted rows.
            dBConnection.SQL = "update sync_jobs " + string.Format("set status={0}", 1) + " ,running_start_date='" + UnixTimeStamp.ConvertFromUnixTimestampLocal(start_date) + "' " + string.Format("where id={0}", 19);
            if (!dBConnection.Execute())
            {
                ErrorNo = dBConnection.ErrorNo; ErrorDescription = dBConnection.ErrorDescription; dBConnection.RollBackTransact();
                dBConnection.CloseConnection(222);
                return;
            }
            if (!dBConnection.CommitTransact())
            {
                ErrorNo = dBConnection.ErrorNo; ErrorDescription = dBConnection.ErrorDescription; dBConnection.RollBackTransact();
                dBConnection.CloseConnection(223);
                return;
            }
            dBConnection.CloseConnection(224);
        }

        /// <summary>
        /// Same pull-and-insert flow as the return-reason sync, but for setting_configuration, with
        /// job 21 in sync_jobs. Any exception is caught and reported as code 2002 with the
        /// exception message.
        /// </summary>
        public async Task SettingConfigurationSync()
        {
            try
            {
                ClearErrorInfo();
                LocalDbPersistent localDbPersistent = new LocalDbPersistent();
                // The sync parameters are looked up by the literal 21, which is also the sync_jobs
                // id updated below.
                var syncPars = localDbPersistent.Get(21);
                if (localDbPersistent.ErrorNo > 0)
                {
                    ErrorNo = localDbPersistent.ErrorNo;
                    ErrorDescription = localDbPersistent.ErrorDescription;
                    return;
                }
                DateTime last_update = syncPars[0].date;
                PersistentAction<SettingConfigurationSync[]> action_setting_configuration_sync = new PersistentAction<SettingConfigurationSync[]>("setting_configuration_sync");
                SettingConfigurationSyncGet par_setting_configuration_sync = new SettingConfigurationSyncGet();
                par_setting_configuration_sync.last_update = UnixTimeStamp.ConvertToUnixTimestamp(last_update);
                SettingConfigurationSync[] result_setting_configuration_sync = await action_setting_configuration_sync.Act(par_setting_configuration_sync);
                if (action_setting_configuration_sync.ErrorNo > 0)
                {
                    ErrorNo = 2001;
                    // API failures again become code 2001, this time with the description prefix
                    // 18.
                    ErrorDescription = string.Format("18: ({0:D}) {1}", action_setting_configuration_sync.ErrorNo, action_setting_configuration_sync.ErrorDescription);
                    return;
                }
                // No rows means nothing is written, including no sync_jobs update.
                if (!ArrayOpr.NotNullAndHasLength(result_setting_configuration_sync)) return;
                DBConnection dBConnection = new DBConnection();
                if (!dBConnection.OpenConnection(51))
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    return;
                }
                if (!dBConnection.StartTransact())
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.CloseConnection(291);
                    return;
                }
                foreach (var row in result_setting_configuration_sync)
                {
                    List<string> sets = new List<string>() { "config_id", "parameter_name", "parameter_value", "description", "deleted", "last_update" };
                    // A null parameter_name makes Trim throw, which the outer catch reports as
                    // 2002. A null parameter_value or description is written as SQL NULL.
                    List<string> vals = new List<string>()
                    {
                        row.config_id.ToString()
                        , (row.parameter_name.Trim().QuotedStr() ?? "NULL")
                        , (row.parameter_value?.Trim().QuotedStr() ?? "NULL")
                        , (row.description?.Trim().QuotedStr() ?? "NULL")
                        , Convert.ToInt32(row.deleted).ToString()
                        , "'" + UnixTimeStamp.ConvertFromUnixTimestampLocal(row.last_update).ToString() + "'"
                    };
                    dBConnection.SQL = "insert into setting_configuration (" + String.Join(",", sets) + ") values (" + String.Join(",", vals) + ")" + Environment.NewLine;
                    if (!dBConnection.Execute())
                    {
                        ErrorNo = dBConnection.ErrorNo;
                        ErrorDescription = dBConnection.ErrorDescription;
                        dBConnection.RollBackTransact();
                        // The failed batch is already rolled back, so the failure status below
                        // commits in its own transaction.
                        if (!dBConnection.StartTransact())
                        {
                            ErrorNo = dBConnection.ErrorNo;
                            ErrorDescription = dBConnection.ErrorDescription;
                            dBConnection.CloseConnection(292);
                            return;
                        }
                        // On failure, status 2 is set and running_end_date is stamped with
                        // start_date.
                        dBConnection.SQL = "update sync_jobs set status=" + 2.ToString() + ",running_end_date='" + UnixTimeStamp.ConvertFromUnixTimestampLocal(start_date) + "' where id=" + 21.ToString() + Environment.NewLine;
                        if (!dBConnection.Execute())
                        {
                            ErrorNo = dBConnection.ErrorNo;
                            ErrorDescription = dBConnection.ErrorDescription; dBConnection.RollBackTransact();
                            dBConnection.CloseConnection(293);
                            return;
                        }
                        if (!dBConnection.CommitTransact())
                        {
                            ErrorNo = dBConnection.ErrorNo;
                            ErrorDescription = dBConnection.ErrorDescription;
                            dBConnection.RollBackTransact();
                            dBConnection.CloseConnection(294);
                            return;
                        }
                        dBConnection.CloseConnection(295);
                        return;
                    }
                }
                // On success, status 1 is set, running_start_date comes from start_date, and
                // running_end_date is derived from the current time.
                dBConnection.SQL = "update sync_jobs set status=" + 1 + " ,running_start_date='" + UnixTimeStamp.ConvertFromUnixTimestampLocal(start_date) + "',running_end_date='" + UnixTimeStamp.ConvertFromUnixTimestampLocal(DateTime.Now) + "' where id=" + 21 + Environment.NewLine;
                if (!dBConnection.Execute())
                {
                    ErrorNo = dBConnection.ErrorNo; ErrorDescription = dBConnection.ErrorDescription; dBConnection.RollBackTransact();
                    dBConnection.CloseConnection(296);
                    return;
                }
                if (!dBConnection.CommitTransact())
                {
                    ErrorNo = dBConnection.ErrorNo; ErrorDescription = dBConnection.ErrorDescription; dBConnection.RollBackTransact();
                    dBConnection.CloseConnection(297);
                    return;
                }
                dBConnection.CloseConnection(298);
            }
            catch (Exception exc) { ErrorNo = 2002; ErrorDescription = exc.Message; }
        }

        /// <summary>
        /// Pushes local retail_operation rows to the API in batches of up to 1000 and marks each
        /// batch as sent (1) or failed (3). It then sets sync_jobs row 29 to status 2 if any batch
        /// failed, or 1 otherwise.
        /// </summary>
        public async Task RetailOperationSync()
        {
            ClearErrorInfo();
            DBConnection dBConnection = new DBConnection();
            if (!dBConnection.OpenConnection(47))
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                return;
            }
            if (!dBConnection.StartTransact())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.CloseConnection(277);
                return;
            }
            // Every row is reset to 0 first, so each call resends the whole table, including rows
            // already marked 1 or 3 by earlier calls.
            dBConnection.SQL = "update retail_operation set sync_failed=0";
            if (!dBConnection.Execute())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.RollBackTransact();
                dBConnection.CloseConnection(278);
                return;
            }
            if (!dBConnection.CommitTransact())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.RollBackTransact();
                dBConnection.CloseConnection(279);
                return;
            }
            // again records that an API batch failed and decides the final job status. has_rows
            // ends the loop once a select returns nothing.
            bool again = false;
            bool has_rows = true;

            // Each pass either moves its batch out of sync_failed=0, breaks, or returns, so the
            // loop ends. For example, 2500 pending rows are sent as 1000, 1000 and 500, and a
            // fourth, empty select ends the loop.
            while (has_rows)
            {
                // order and label are double-quoted as column names. The sort uses column
                // positions, has_storno descending then uuid descending, so rows with has_storno
                // set are sent first.
                dBConnection.SQL = "select first 1000 uuid,has_storno,document_uuid,stock_id,item_id,\"order\"" +
                    ",quantity,price,price2,vat_value,storno_uuid,promo_id,\"label\"" +
                    " from retail_operation" +
                    " where sync_failed=0 order by 2 desc,1 desc";

                DataTable dt = dBConnection.Select();
                if (dBConnection.ErrorNo > 0)
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.CloseConnection(280);
                    return;
                }

                // An empty result means every row has been marked, and control falls to the final
                // job update.
                if (dt.Rows.Count > 0)
                {
                    List<RetailOperationSync> ro = new List<RetailOperationSync>();
                    // Field<T> requires the stored column types to match exactly. has_storno is
                    // read as a 16-bit integer, and any nonzero value becomes true.
                    foreach (DataRow dr in dt.Rows)
                        ro.Add(new RetailOperationSync()
                        {
                            uuid = dr.Field<string>("uuid")
                            ,
                            has_storno = Convert.ToBoolean(dr.Field<Int16>("has_storno"))
                            ,
                            document_uuid = dr.Field<string>("document_uuid")
                            ,
                            stock_id = dr.Field<long>("stock_id")
                            ,
                            item_id = dr.Field<long>("item_id")
                            ,
                            order = dr.Field<Int16>("order")
                            ,
                            quantity = dr.Field<decimal>("quantity")
                            ,
                            price = dr.Field<decimal>("price")
                            ,
                            price2 = dr.Field<decimal>("price2")
                            ,
                            vat_value = dr.Field<decimal>("vat_value")
                            ,
                            storno_uuid = dr.Field<string>("storno_uuid")
                            ,
                            promo_id = dr.Field<long>("promo_id")
                            ,
                            label = dr.Field<string>("label")
                        });
                    // The cash server id is checked only once there are rows to send. With an
                    // empty table the job is still marked successful without it.
                    if (GarviDex.Global.Settings.Setting.cash_server_id < 1)
                    {
                        ErrorNo = 3000;
                        ErrorDescription = "Cash server id не указан!";
                        dBConnection.CloseConnection(280);
                        return;
                    }
                    // Each batch is sent with the cash_server_id from global settings.
                    RetailOperationSyncAdd parRetailOperationAdd = new RetailOperationSyncAdd() { cash_server_id = GarviDex.Global.Settings.Setting.cash_server_id, data = ro.ToArray() };

                    PersistentAction<Insert> action_retail_operation_sync = new PersistentAction<Insert>("retail_operation_sync");

                    // Exceptions from the call are reported as 3000 and close the connection
                    // without marking rows. Ordinary API errors arrive through the action's
                    // ErrorNo instead.
                    try
                    {
                        var result_retail_operation_sync = await action_retail_operation_sync.Act(parRetailOperationAdd);
                    }
                    catch(Exception exc)
                    {
                        ErrorNo = 3000;
                        ErrorDescription = exc.Message;
                        dBConnection.CloseConnection(280);
                        return;
                    }

                    List<string> oks;
                    // On success the batch is marked 1, which keeps the next select from returning
                    // the same rows.
                    if (action_retail_operation_sync.ErrorNo == 0)
                    {
                        oks = new List<string>();
                        foreach (var row in ro)
                        {
                            // Apostrophes are doubled to form valid SQL literals, so uuid a'b
                            // becomes uuid='a''b'. A null uuid gives uuid=''.
                            oks.Add("uuid='" + row.uuid?.Replace("'", "''") + "'");
                        }

                        if (!dBConnection.StartTransact())
                        {
                            ErrorNo = dBConnection.ErrorNo;
                            ErrorDescription = dBConnection.ErrorDescription;
                            dBConnection.CloseConnection(281);
                            return;
                        }
                        // The OR list holds one condition per row in the batch, up to 1000.
                        dBConnection.SQL = "update retail_operation set sync_failed=1 where " + String.Join(" or ", oks.ToArray()) + "\r\n";
                        if (!dBConnection.Execute())
                        {
                            ErrorNo = dBConnection.ErrorNo;
                            ErrorDescription = dBConnection.ErrorDescription;
                            dBConnection.RollBackTransact();
                            dBConnection.CloseConnection(282);
                            return;
                        }
                        if (!dBConnection.CommitTransact())
                        {
                            ErrorNo = dBConnection.ErrorNo;
                            ErrorDescription = dBConnection.ErrorDescription;
                            dBConnection.RollBackTransact();
                            dBConnection.CloseConnection(283);
                            return;
                        }
                    }
                    else
                    {
                        // The API's error is kept in ErrorNo, but the method still goes on to mark
                        // the batch and update sync_jobs.
                        ErrorNo = action_retail_operation_sync.ErrorNo;
                        ErrorDescription = action_retail_operation_sync.ErrorDescription;
                        oks = new List<string>();
                        foreach (var row in ro)
                        {
                            oks.Add("uuid='" + row.uuid?.Replace("'", "''") + "'");
                        }

                        if (!dBConnection.StartTransact())
                        {
                            ErrorNo = dBConnection.ErrorNo;
                            ErrorDescription = dBConnection.ErrorDescription;
                            dBConnection.CloseConnection(284);
                            return;
                        }
                        // Failed rows are marked 3, which also takes them out of the sync_failed=0
                        // selection.
                        dBConnection.SQL = "update retail_operation set sync_failed=3 where " + String.Join(" or ", oks.ToArray()) + "\r\n";
                        if (!dBConnection.Execute())
                        {
                            ErrorNo = dBConnection.ErrorNo;
                            ErrorDescription = dBConnection.ErrorDescription;
                            dBConnection.RollBackTransact();
                            dBConnection.CloseConnection(285);
                            return;
                        }
                        if (!dBConnection.CommitTransact())
                        {
                            ErrorNo = dBConnection.ErrorNo;
                            ErrorDescription = dBConnection.ErrorDescription;
                            dBConnection.RollBackTransact();
                            dBConnection.CloseConnection(286);
                            return;
                        }
                        // Stopping at the first failed batch leaves any later rows at 0 and makes
                        // the job status 2.
                        again = true;
                        break;
                    }
                }
                else
                    has_rows = false;
            }

            if (!dBConnection.StartTransact())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.CloseConnection(287);
                return;
            }
            // Job 29 gets 2 when any batch failed and 1 when every batch was accepted or there was
            // nothing to send.
            dBConnection.SQL = "update sync_jobs " + string.Format("set status={0}", again ? 2 : 1) + " " + string.Format("where id={0}", 29);
            if (!dBConnection.Execute())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.RollBackTransact();
                dBConnection.CloseConnection(288);
                return;
            }
            if (!dBConnection.CommitTransact())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.RollBackTransact();
                dBConnection.CloseConnection(289);
                return;
            }
            dBConnection.CloseConnection(290);
            return;
        }


    }
}

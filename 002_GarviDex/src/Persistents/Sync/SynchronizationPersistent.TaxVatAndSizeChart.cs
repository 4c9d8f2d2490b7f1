/*
 * Pulls changed tax VAT, size chart and setting configuration records from a remote API and
 * upserts them into local tables. Each of the three methods follows the same path. It reads its
 * table's last sync date through LocalDbPersistent, sends that date as a Unix timestamp through
 * PersistentAction, then opens a DBConnection and runs one UPDATE OR INSERT per record inside a
 * single transaction. If a row fails, the batch is rolled back, matching sync_events rows are
 * deleted in a fresh transaction, and the method returns. If every row succeeds, a sync_events row
 * dated start_date is added before the commit, unless start_date is zero or less. Outcomes are
 * reported through the shared ErrorNo and ErrorDescription fields rather than exceptions.
 */
using GarviDex.Connection;
using GarviDex.Models;
using GarviDex.Models.Sync;
using GarviDex.Persistents.Api;
using GarviDex.Persistents.DB;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GarviDex.Persistents.Sync
{
    partial class SynchronizationPersistent
    {
        /// <summary>
        /// Synchronises the tax_vat table; 9 is the id_sync_process_event value it uses in
        /// sync_events.
        /// </summary>
        public async Task GetTaxVat()
        {
            // Clears the error fields first so that, after any return, ErrorNo and
            // ErrorDescription describe only this run.
            ClearErrorInfo();
            LocalDbPersistent loc = new LocalDbPersistent();
            // The first returned entry's date is the point since which changes are requested.
            SyncProcess[] pres = loc.Get((int)SyncTable.ctlg_TaxVat);
            if (loc.ErrorNo > 0)
            {
                ErrorNo = loc.ErrorNo;
                ErrorDescription = loc.ErrorDescription;
                return;
            }
            // Becomes last_update below, sent as a Unix timestamp so the API can limit its reply
            // to records changed after that date.
            DateTime lastUpdatedDate = pres[0].date;
            PersistentAction<TaxVatSync[]> act = new PersistentAction<TaxVatSync[]>(api_urls.tax_vat_sync);
            TaxVatSyncGet obj = new TaxVatSyncGet()
            {
                last_update = UnixTimeStamp.ConvertToUnixTimestamp(lastUpdatedDate)
            };

            var syncInfo = await act.Act(obj);
            if (act.ErrorNo > 0)
            {
                // Any positive API error is reported under the fixed number 2001, with the API's
                // own code and text kept inside the description.
                ErrorNo = 2001;
                ErrorDescription = $"API_ERROR: code: {act.ErrorNo}, desc: {act.ErrorDescription}";
                return;
            }
            // On a null or empty reply, act's error fields hold no positive number at this point,
            // so the method ends without opening the database.
            if (!ArrayOpr.NotNullAndHasLength(syncInfo))
            {
                ErrorNo = act.ErrorNo;
                ErrorDescription = act.ErrorDescription;
                return;
            }

            DBConnection conn = new DBConnection();

            // If opening fails there is nothing to close, so the method only copies the error and
            // returns.
            if (!conn.OpenConnection(32))
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                return;
            }
            // All upserts and the sync_events insert share this transaction, so the batch is
            // committed whole or not at all.
            if (!conn.StartTransact())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.CloseConnection(145);
                return;
            }
            foreach (TaxVatSync x in syncInfo)
            {
                // Column names in the order the values below must follow; both lists hold six
                // entries and are joined with Constants.delimiter.
                List<string> flds = new List<string> //insert_fields
                {
                    "id",
                    "value",
                    "name",
                    "enabled",
                    "deleted",
                    "last_change_date"
                };
                // Each entry is already an SQL literal. The name is trimmed and quoted, the flags
                // are written as integers (true becomes 1), and last_update is turned from Unix
                // seconds into local time, quoted text in the current culture's DateTime format.
                List<string> vals = new List<string> //insert_values
                {
                    x.id.ToString(),
                    x.value.ToSQLString(),
                    x.name.Trim().QuotedStr()??"",
                    Convert.ToInt32(x.enabled).ToString(),
                    Convert.ToInt32(x.deleted).ToString(),
                    $"'{UnixTimeStamp.ConvertFromUnixTimestampLocal(x.last_update).ToString()}'"
                };
                // UPDATE OR INSERT ... MATCHING (id) updates the row with the same id or inserts a
                // new one, so a record sent twice stays a single row.
                conn.SQL = $"UPDATE OR INSERT INTO tax_vat ({string.Join(Constants.delimiter, flds)}) VALUES ({string.Join(Constants.delimiter, vals)}) MATCHING (id)";
                if (!conn.Execute())
                {
                    // The failing row's error stays in ErrorNo unless a later cleanup step fails
                    // and overwrites it.
                    ErrorNo = conn.ErrorNo;
                    ErrorDescription = conn.ErrorDescription;
                    // Rolling back discards every row upserted so far in this batch; a new
                    // transaction is then needed for the cleanup delete.
                    conn.RollBackTransact();
                    if (!conn.StartTransact())
                    {
                        ErrorNo = conn.ErrorNo;
                        ErrorDescription = conn.ErrorDescription;
                        conn.CloseConnection(146);
                        return;
                    }
                    // Removes the sync_events rows for process 2 and event 9, then commits that
                    // delete on its own.
                    conn.SQL = $"DELETE FROM sync_events WHERE id_sync_process = {2} AND id_sync_process_event = {9}";
                    if (!conn.Execute())
                    {
                        ErrorNo = conn.ErrorNo;
                        ErrorDescription = conn.ErrorDescription;
                        conn.RollBackTransact();
                        conn.CloseConnection(147);
                        return;
                    }
                    if (!conn.CommitTransact())
                    {
                        ErrorNo = conn.ErrorNo;
                        ErrorDescription = conn.ErrorDescription;
                        conn.RollBackTransact();
                        conn.CloseConnection(148);
                        return;
                    }
                    // Returns with the error of the row that failed, even though the cleanup
                    // itself succeeded.
                    conn.CloseConnection(149);
                    return;
                }
            }
            // When start_date is zero or less, only the upserts are committed and no sync_events
            // row is written. A failed commit is rolled back and reported, and the connection is
            // closed either way.
            if (start_date <= 0)
            {
                if (!conn.CommitTransact())
                {
                    ErrorNo = conn.ErrorNo;
                    ErrorDescription = conn.ErrorDescription;
                    conn.RollBackTransact();
                }
                conn.CloseConnection(152);
                return;
            }
            // Inserted in the same transaction as the upserts, so this marker (process 1,
            // start_date in local time, event 9) and the data are committed or rolled back
            // together.
            conn.SQL = $"INSERT INTO sync_events (id_sync_process, date, id_sync_process_event) VALUES (" +
                $"'1', " +
                $"'{UnixTimeStamp.ConvertFromUnixTimestampLocal(start_date).ToString()}', " +
                $"'{9}'" +
                $")";
            if (!conn.Execute())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.RollBackTransact();
                conn.CloseConnection(150);
                return;
            }
            // Only this commit makes the upserted rows and the marker permanent; on failure both
            // are rolled back.
            if (!conn.CommitTransact())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.RollBackTransact();
                conn.CloseConnection(151);
                return;
            }
            conn.CloseConnection(152);
        }
        /// <summary>
        /// Same flow as GetTaxVat for the size_chart table, using event 5 and four columns.
        /// </summary>
        public async Task GetSizeChart()
        {
            ClearErrorInfo();
            LocalDbPersistent loc = new LocalDbPersistent();
            // Reads the size chart's sync-process record; its first entry's date bounds the
            // request below.
            SyncProcess[] pres = loc.Get((int)SyncTable.ctlg_SizeChart);
            if (loc.ErrorNo > 0)
            {
                ErrorNo = loc.ErrorNo;
                ErrorDescription = loc.ErrorDescription;
                return;
            }
            DateTime lastUpdatedDate = pres[0].date;
            PersistentAction<SizeChartSync[]> act = new PersistentAction<SizeChartSync[]>(api_urls.size_chart_sync);
            SizeChartSyncGet obj = new SizeChartSyncGet()
            {
                last_update = UnixTimeStamp.ConvertToUnixTimestamp(lastUpdatedDate)
            };

            var syncInfo = await act.Act(obj);
            if (act.ErrorNo > 0)
            {
                // API failures are again wrapped under 2001 with the original code in the
                // description.
                ErrorNo = 2001;
                ErrorDescription = $"API_ERROR: code: {act.ErrorNo}, desc: {act.ErrorDescription}";
                return;
            }
            // An empty reply ends the run before any connection is opened.
            if (!ArrayOpr.NotNullAndHasLength(syncInfo))
            {
                ErrorNo = act.ErrorNo;
                ErrorDescription = act.ErrorDescription;
                return;
            }

            DBConnection conn = new DBConnection();

            if (!conn.OpenConnection(28))
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                return;
            }
            // One transaction covers every size chart upsert and the closing sync_events insert.
            if (!conn.StartTransact())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.CloseConnection(113);
                return;
            }
            foreach (SizeChartSync x in syncInfo)
            {
                // Four columns, matched one to one by the four values below.
                List<string> flds = new List<string> //insert_fields
                {
                    "id",
                    "name",
                    "deleted",
                    "last_change_date"
                };
                // Only the name and the deleted flag are stored besides id and date; there are no
                // value or enabled columns for size charts.
                List<string> vals = new List<string> //insert_values
                {
                    x.id.ToString(),
                    x.name.Trim().QuotedStr()??"",
                    Convert.ToInt32(x.deleted).ToString(),
                    $"'{UnixTimeStamp.ConvertFromUnixTimestampLocal(x.last_update).ToString()}'"
                };
                // An existing size_chart row with the same id is updated, otherwise a new one is
                // inserted.
                conn.SQL = $"UPDATE OR INSERT INTO size_chart ({string.Join(Constants.delimiter, flds)}) VALUES ({string.Join(Constants.delimiter, vals)}) MATCHING (id)";
                if (!conn.Execute())
                {
                    ErrorNo = conn.ErrorNo;
                    ErrorDescription = conn.ErrorDescription;
                    // The rollback drops this batch's earlier upserts before the cleanup
                    // transaction starts.
                    conn.RollBackTransact();
                    if (!conn.StartTransact())
                    {
                        ErrorNo = conn.ErrorNo;
                        ErrorDescription = conn.ErrorDescription;
                        conn.CloseConnection(114);
                        return;
                    }
                    // The cleanup targets event 5, this table's event number, for process 2.
                    conn.SQL = $"DELETE FROM sync_events WHERE id_sync_process = {2} AND id_sync_process_event = {5}";
                    if (!conn.Execute())
                    {
                        ErrorNo = conn.ErrorNo;
                        ErrorDescription = conn.ErrorDescription;
                        conn.RollBackTransact();
                        conn.CloseConnection(115);
                        return;
                    }
                    if (!conn.CommitTransact())
                    {
                        ErrorNo = conn.ErrorNo;
                        ErrorDescription = conn.ErrorDescription;
                        conn.RollBackTransact();
                        conn.CloseConnection(116);
                        return;
                    }
                    conn.CloseConnection(117);
                    return;
                }
            }
            // With start_date zero or less, the upserts are committed without a sync_events
            // marker.
            if (start_date <= 0)
            {
                if (!conn.CommitTransact())
                {
                    ErrorNo = conn.ErrorNo;
                    ErrorDescription = conn.ErrorDescription;
                    conn.RollBackTransact();
                }
                conn.CloseConnection(120);
                return;
            }
            // Marker for process 1 and event 5, written in the same transaction as the upserts.
            conn.SQL = $"INSERT INTO sync_events (id_sync_process, date, id_sync_process_event) VALUES (" +
                $"'1', " +
                $"'{UnixTimeStamp.ConvertFromUnixTimestampLocal(start_date).ToString()}', " +
                $"'{5}'" +
                $")";
            if (!conn.Execute())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.RollBackTransact();
                conn.CloseConnection(118);
                return;
            }
            // Commit failure rolls back both the upserts and the marker.
            if (!conn.CommitTransact())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.RollBackTransact();
                conn.CloseConnection(119);
                return;
            }
            conn.CloseConnection(120);
        }
        /// <summary>
        /// Same flow for setting_configuration, except rows are matched by a text key instead of a
        /// numeric id; it uses event 31.
        /// </summary>
        public async Task GetSettingConfiguration()
        {
            ClearErrorInfo();
            LocalDbPersistent loc = new LocalDbPersistent();
            // Its first entry's date is the lower bound for the settings requested from the API.
            SyncProcess[] pres = loc.Get((int)SyncTable.sys_SettingConfiguration);
            if (loc.ErrorNo > 0)
            {
                ErrorNo = loc.ErrorNo;
                ErrorDescription = loc.ErrorDescription;
                return;
            }
            DateTime lastUpdatedDate = pres[0].date;
            PersistentAction<SettingConfigurationSync[]> act = new PersistentAction<SettingConfigurationSync[]>(api_urls.setting_configuration_sync);
            SettingConfigurationSyncGet obj = new SettingConfigurationSyncGet()
            {
                last_update = UnixTimeStamp.ConvertToUnixTimestamp(lastUpdatedDate)
            };

            var syncInfo = await act.Act(obj);
            if (act.ErrorNo > 0)
            {
                // Positive API errors are reported as 2001, as in the other two methods.
                ErrorNo = 2001;
                ErrorDescription = $"API_ERROR: code: {act.ErrorNo}, desc: {act.ErrorDescription}";
                return;
            }
            if (!ArrayOpr.NotNullAndHasLength(syncInfo))
            {
                ErrorNo = act.ErrorNo;
                ErrorDescription = act.ErrorDescription;
                return;
            }

            DBConnection conn = new DBConnection();

            // No connection is opened when the reply was empty or failed.
            if (!conn.OpenConnection(17))
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                return;
            }
            if (!conn.StartTransact())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.CloseConnection(25);
                return;
            }
            foreach (SettingConfigurationSync x in syncInfo)
            {
                // Settings are stored as key and value text plus a description and a change date.
                List<string> flds = new List<string> //insert_fields
                {
                    "key",
                    "value",
                    "description",
                    "last_change_date"
                };
                // A null value or description becomes an empty string before trimming and quoting,
                // so those columns get an empty text literal rather than a failure.
                List<string> vals = new List<string> //insert_values
                {
                    x.key.Trim().QuotedStr()??"",
                    (x.value ?? "").Trim().QuotedStr()??"",
                    (x.description ?? "").Trim().QuotedStr()??"",
                    $"'{UnixTimeStamp.ConvertFromUnixTimestampLocal(x.last_update).ToString()}'"
                };
                // MATCHING (key) updates the setting that has the same key; for example, resending
                // a key with a new value changes only that row's value.
                conn.SQL = $"UPDATE OR INSERT INTO setting_configuration ({string.Join(Constants.delimiter, flds)}) VALUES ({string.Join(Constants.delimiter, vals)}) MATCHING (key)";
                if (!conn.Execute())
                {
                    ErrorNo = conn.ErrorNo;
                    ErrorDescription = conn.ErrorDescription;
                    // Earlier settings upserted in this batch are discarded before the cleanup
                    // starts.
                    conn.RollBackTransact();
                    if (!conn.StartTransact())
                    {
                        ErrorNo = conn.ErrorNo;
                        ErrorDescription = conn.ErrorDescription;
                        conn.CloseConnection(26);
                        return;
                    }
                    // Cleanup removes sync_events rows for process 2 with event 31.
                    conn.SQL = $"DELETE FROM sync_events WHERE id_sync_process = {2} AND id_sync_process_event = {31}";
                    if (!conn.Execute())
                    {
                        ErrorNo = conn.ErrorNo;
                        ErrorDescription = conn.ErrorDescription;
                        conn.RollBackTransact();
                        conn.CloseConnection(27);
                        return;
                    }
                    if (!conn.CommitTransact())
                    {
                        ErrorNo = conn.ErrorNo;
                        ErrorDescription = conn.ErrorDescription;
                        conn.RollBackTransact();
                        conn.CloseConnection(28);
                        return;
                    }
                    conn.CloseConnection(29);
                    return;
                }
            }
            // Without a positive start_date, the settings are committed with no sync_events
            // marker.
            if (start_date <= 0)
            {
                if (!conn.CommitTransact())
                {
                    ErrorNo = conn.ErrorNo;
                    ErrorDescription = conn.ErrorDescription;
                    conn.RollBackTransact();
                }
                conn.CloseConnection(32);
                return;
            }
            // The event 31 marker for process 1, dated start_date, shares the transaction with the
            // settings upserts.
            conn.SQL = $"INSERT INTO sync_events (id_sync_process, date, id_sync_process_event) VALUES (" +
                $"'1', " +
                $"'{UnixTimeStamp.ConvertFromUnixTimestampLocal(start_date).ToString()}', " +
                $"'{31}'" +
                $")";
            if (!conn.Execute())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.RollBackTransact();
                conn.CloseConnection(30);
                return;
            }
            // A failed commit rolls back every upserted setting along with the marker.
            if (!conn.CommitTransact())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.RollBackTransact();
                conn.CloseConnection(31);
                return;
            }
            // Reached only when every step succeeded, so the error fields are left as
            // ClearErrorInfo set them.
            conn.CloseConnection(32);
        }
    }
}

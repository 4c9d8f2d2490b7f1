/*
 * Pulls promo card programs and promo card settings from a remote "PromoCardDB" API and upserts
 * them into the local PROMO_CARD_PROGRAMS and PROMO_CARD_SETTINGS tables. Both methods follow the
 * same path: read the last sync date from LocalDbPersistent, send it as a Unix timestamp, and
 * write every returned row inside one transaction. After the rows are written, the method updates
 * the matching SYNC_PROCESSES row: 32 for programs and 33 for settings. Errors are reported
 * through the shared ErrorNo and ErrorDescription members rather than by exceptions, so callers
 * must check them after awaiting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GarviDex.Connection;
using GarviDex.Models.Sync;
using GarviDex.Persistents.Api;
using GarviDex.Persistents.DB;

namespace GarviDex.Persistents.Sync
{
    partial class SynchronizationPersistent
    {
        /// <summary>
        /// Wraps a value in single quotes and doubles any embedded quote, so "it's" becomes
        /// 'it''s'. A null value becomes an empty quoted literal.
        /// </summary>
        private static string ToSqlLiteral(string value)
        {
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }

        /// <summary>
        /// Each step that fails copies its error into ErrorNo and ErrorDescription and returns
        /// early. Where a transaction is already open, the step rolls it back and closes the
        /// connection first.
        /// </summary>
        public async Task GetProgramsFromDorrinix()
        {
            // Resets the shared error state so that a failure left over from an earlier call is
            // not reported as this call's result.
            ClearErrorInfo();

            var localDbPersistent = new LocalDbPersistent();
            // The stored sync record for the program table supplies the date used as the
            // incremental cutoff for the request.
            var data = localDbPersistent.Get((int)SyncTable.promo_card_Program);
            if (localDbPersistent.ErrorNo > 0)
            {
                ErrorNo = localDbPersistent.ErrorNo;
                ErrorDescription = localDbPersistent.ErrorDescription;
                return;
            }

            // Indexes the first record directly, so the local store is expected to return at least
            // one entry for this table.
            var date = data[0].date;
            var action = new PersistentAction<PromoCardProgramSync[]>("PromoCardDB/GetPromoCardPrograms");
            var requestData = new PromoCardProgramSyncGet
            {
                last_update = UnixTimeStamp.ConvertToUnixTimestamp(date)
            };

            // The remote error code is folded into the description, and the method's own ErrorNo
            // is fixed at 2001.
            var response = await action.Act(requestData);
            if (action.ErrorNo > 0)
            {
                ErrorNo = 2001;
                ErrorDescription = $"Грешка при изтегляне на промо карти: {action.ErrorNo} - {action.ErrorDescription}";
                return;
            }

            // An empty or null response counts as nothing new. The method returns without opening
            // the database or touching SYNC_PROCESSES.
            if (!ArrayOpr.NotNullAndHasLength(response))
                return;

            var conn = new DBConnection();
            if (!conn.OpenConnection(42))
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                return;
            }

            // All rows are upserted in one transaction, so a single failing row discards every row
            // written in this call.
            if (!conn.StartTransact())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.CloseConnection(225);
                return;
            }

            foreach (var row in response)
            {
                var fields = new List<string>
                {
                    "id",
                    "name",
                    "type_id",
                    "subtype_id",
                    "active",
                    "days",
                    "start_time",
                    "end_time",
                    "start_date",
                    "end_date",
                    "priority",
                    "deleted",
                    "last_update"
                };

                // The description column is added only when the text is not blank. The matching
                // value is appended under the same condition below, which keeps the column and
                // value lists the same length. A blank description therefore leaves any stored
                // description unchanged on update.
                if (!string.IsNullOrWhiteSpace(row.description))
                    fields.Add("description");

                // The order of these values must match the order of the column names above,
                // because they are joined positionally into the INSERT.
                var values = new List<string>
                {
                    row.id.ToString(),
                    row.name.Trim().QuotedStr() ?? "",
                    row.type_id.ToString(),
                    row.subtype_id.ToString(),
                    Convert.ToInt32(row.active).ToString(),
                    ToSqlLiteral(string.Join(";", row.days)),
                    ToSqlLiteral($"{row.start_time}"),
                    ToSqlLiteral($"{row.end_time}"),
                    $"'{row.start_date:yyyy-MM-dd}'",
                    $"'{row.end_date:yyyy-MM-dd}'",
                    row.priority.ToString(),
                    Convert.ToInt32(row.deleted).ToString(),
                    $"'{UnixTimeStamp.ConvertFromUnixTimestampLocal(row.last_update)}'"
                };

                if (!string.IsNullOrWhiteSpace(row.description))
                    values.Add(row.description.Trim().QuotedStr() ?? "");

                // UPDATE OR INSERT ... MATCHING(ID) updates the row with the same id if one
                // exists, and inserts it otherwise. This makes re-running the sync idempotent per
                // id.
                conn.SQL = $"UPDATE OR INSERT INTO PROMO_CARD_PROGRAMS ({string.Join(",", fields)}) VALUES ({string.Join(",", values)}) MATCHING(ID)";

                // On the first failing row, the error from that row is kept and the remaining rows
                // are skipped.
                if (!conn.Execute())
                {
                    ErrorNo = conn.ErrorNo;
                    ErrorDescription = conn.ErrorDescription;

                    // Discards every upsert made so far in this batch. A fresh transaction is then
                    // started, used only to record the failure status.
                    conn.RollBackTransact();

                    if (!conn.StartTransact())
                    {
                        ErrorNo = conn.ErrorNo;
                        ErrorDescription = conn.ErrorDescription;
                        conn.CloseConnection(226);
                        return;
                    }

                    // Marks sync process 32 with status 2 and does not change its date. The next
                    // run therefore requests from the same cutoff again.
                    conn.SQL = "UPDATE SYNC_PROCESSES SET " + string.Format("STATUS = {0} WHERE ID = {1}", 2, 32);
                    if (!conn.Execute())
                    {
                        ErrorNo = conn.ErrorNo;
                        ErrorDescription = conn.ErrorDescription;
                        conn.RollBackTransact();
                        conn.CloseConnection(227);
                        return;
                    }

                    if (!conn.CommitTransact())
                    {
                        ErrorNo = conn.ErrorNo;
                        ErrorDescription = conn.ErrorDescription;
                        conn.RollBackTransact();
                        conn.CloseConnection(228);
                        return;
                    }

                    conn.CloseConnection(229);
                    return;
                }
            }

            // When start_date is below 1, the upserted rows are committed, but the SYNC_PROCESSES
            // row is left untouched.
            if (start_date < 1)
            {
                if (!conn.CommitTransact())
                {
                    ErrorNo = conn.ErrorNo;
                    ErrorDescription = conn.ErrorDescription;
                    conn.RollBackTransact();
                    conn.CloseConnection(231);
                    return;
                }

                conn.CloseConnection(232);
                return;
            }

            // Records status 1 and the new sync date, converted from the Unix value in start_date.
            // This statement runs in the same transaction as the row upserts, so the data and its
            // sync marker are committed together.
            conn.SQL = "UPDATE SYNC_PROCESSES SET " + string.Format("STATUS = {0}", 1) + ", DATE = '" + UnixTimeStamp.ConvertFromUnixTimestampLocal(start_date) + "'" + string.Format(" WHERE ID = {0}", 32);
            if (!conn.Execute())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.RollBackTransact();
                conn.CloseConnection(230);
                return;
            }

            // If the commit fails, nothing from this call persists, including the status update.
            if (!conn.CommitTransact())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.RollBackTransact();
                conn.CloseConnection(231);
                return;
            }

            conn.CloseConnection(232);
        }

        /// <summary>
        /// Mirrors GetProgramsFromDorrinix for the settings table, using sync process 33 and its
        /// own connection and close codes. Error handling and the failure path are otherwise the
        /// same.
        /// </summary>
        public async Task GetSettingsFromDorrinix()
        {
            ClearErrorInfo();

            var localDbPersistent = new LocalDbPersistent();
            var data = localDbPersistent.Get((int)SyncTable.promo_card_Setting);
            if (localDbPersistent.ErrorNo > 0)
            {
                ErrorNo = localDbPersistent.ErrorNo;
                ErrorDescription = localDbPersistent.ErrorDescription;
                return;
            }

            // Like the program sync, this reads the first stored record without a length check.
            var date = data[0].date;
            var action = new PersistentAction<PromoCardSettingSync[]>("PromoCardDB/GetPromoCardSettings");
            var requestData = new PromoCardSettingSyncGet
            {
                last_update = UnixTimeStamp.ConvertToUnixTimestamp(date)
            };

            var response = await action.Act(requestData);
            if (action.ErrorNo > 0)
            {
                ErrorNo = 2001;
                ErrorDescription = $"Грешка при изтегляне на настройки на промо карти: {action.ErrorNo} - {action.ErrorDescription}";
                return;
            }

            if (!ArrayOpr.NotNullAndHasLength(response))
                return;

            var conn = new DBConnection();
            if (!conn.OpenConnection(43))
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                return;
            }

            if (!conn.StartTransact())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.CloseConnection(233);
                return;
            }

            // Settings have no optional columns, so every row writes the same six fields.
            foreach (var row in response)
            {
                var fields = new List<string>
                {
                    "id",
                    "program_id",
                    "key",
                    "value",
                    "deleted",
                    "last_update"
                };

                // The key and value strings are trimmed before quoting, so surrounding whitespace
                // from the API is not stored.
                var values = new List<string>
                {
                    row.id.ToString(),
                    row.program_id.ToString(),
                    row.key.Trim().QuotedStr() ?? "",
                    row.value.Trim().QuotedStr() ?? "",
                    Convert.ToInt32(row.deleted).ToString(),
                    $"'{UnixTimeStamp.ConvertFromUnixTimestampLocal(row.last_update)}'"
                };

                // Matching on ID means a setting that arrives again with the same id replaces the
                // stored key and value.
                conn.SQL = $"UPDATE OR INSERT INTO PROMO_CARD_SETTINGS ({string.Join(",", fields)}) VALUES ({string.Join(",", values)}) MATCHING(ID)";

                // A single failed setting rolls back the entire batch, as in the program sync.
                if (!conn.Execute())
                {
                    ErrorNo = conn.ErrorNo;
                    ErrorDescription = conn.ErrorDescription;

                    conn.RollBackTransact();

                    if (!conn.StartTransact())
                    {
                        ErrorNo = conn.ErrorNo;
                        ErrorDescription = conn.ErrorDescription;
                        conn.CloseConnection(234);
                        return;
                    }

                    // Records status 2 for sync process 33 in a new transaction, after the data
                    // transaction has been rolled back.
                    conn.SQL = "UPDATE SYNC_PROCESSES SET " + string.Format("STATUS = {0} WHERE ID = {1}", 2, 33);
                    if (!conn.Execute())
                    {
                        ErrorNo = conn.ErrorNo;
                        ErrorDescription = conn.ErrorDescription;
                        conn.RollBackTransact();
                        conn.CloseConnection(235);
                        return;
                    }

                    if (!conn.CommitTransact())
                    {
                        ErrorNo = conn.ErrorNo;
                        ErrorDescription = conn.ErrorDescription;
                        conn.RollBackTransact();
                        conn.CloseConnection(236);
                        return;
                    }

                    conn.CloseConnection(237);
                    return;
                }
            }

            // When start_date is below 1, only the settings rows are committed, and SYNC_PROCESSES
            // row 33 keeps its previous status and date.
            if (start_date < 1)
            {
                if (!conn.CommitTransact())
                {
                    ErrorNo = conn.ErrorNo;
                    ErrorDescription = conn.ErrorDescription;
                    conn.RollBackTransact();
                    conn.CloseConnection(239);
                    return;
                }

                conn.CloseConnection(240);
                return;
            }

            // Advances process 33's DATE only after every row has executed, so the next run's
            // cutoff moves forward only for a fully written batch.
            conn.SQL = "UPDATE SYNC_PROCESSES SET " + string.Format("STATUS = {0}", 1) + ", DATE = '" + UnixTimeStamp.ConvertFromUnixTimestampLocal(start_date) + "'" + string.Format(" WHERE ID = {0}", 33);
            if (!conn.Execute())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.RollBackTransact();
                conn.CloseConnection(238);
                return;
            }

            // A failed commit rolls back both the settings upserts and the status change.
            if (!conn.CommitTransact())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.RollBackTransact();
                conn.CloseConnection(239);
                return;
            }

            conn.CloseConnection(240);
        }
    }
}

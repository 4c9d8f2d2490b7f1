/*
 * Downloads translations, units and users from the sync service and writes them into the local
 * database, then records the outcome in the matching sync_sqles row. Each method reads its
 * sync_sqles row through LocalDbPersistent and sends that row's date as a Unix timestamp in the
 * request. It writes each received item with REPLACE INTO and, when a write fails, rolls back and
 * sets that row's status_id to 2. After a full run with a positive start time it sets status_id to
 * 1 and fills finish_date. Errors go into the shared ErrorNo and ErrorDescription, and every
 * return taken after a connection was opened closes that connection first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GarviDex.Persistents.Api;
using GarviDex.Global;
using GarviDex.Global.Settings;
using GarviDex.Connection;
using GarviDex.Models;
using GarviDex.Models.Sync;
using GarviDex.Persistents.DB;

namespace GarviDex.Persistents.Sync
{
    partial class SynchronizationPersistent
    {
        /// <summary>
        /// Loading translations into the database.
        /// </summary>
        public async Task LoadTranslate()
        {
            ClearErrorInfo();

            var sync_sqles_persistent = new LocalDbPersistent();
            // The lookup key is the table's SyncTable number. Only the first returned row is used
            // below.
            var sync_sqles = sync_sqles_persistent.Get((int)SyncTable.lang_Translation);
            if (sync_sqles_persistent.ErrorNo > 0)
            {
                ErrorNo = sync_sqles_persistent.ErrorNo;
                ErrorDescription = sync_sqles_persistent.ErrorDescription;
                return;
            }
            // This date, converted to Unix seconds, becomes last_update in the request for every
            // page, so all pages ask from the same starting point.
            var last_sync_date = sync_sqles[0].date;

            var sync_pers = new PersistentAction<TranslationSync[]>(Global.Tables.translation);

            // The connection is opened only after the sync row was read, so a failed lookup
            // returns with nothing to close. This one connection then serves every page and every
            // row.
            var conn = new DBConnection();
            if (!conn.OpenConnection(19))
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                return;
            }

            // The offset moves forward by the service's own next_offset. For example, if the first
            // request at offset 0 returns next_offset 500, the second request asks for offset 500.
            // A reported offset of 0 or less ends the loop once that page's rows are written.
            var offset = 0;
            do
            {
                var translation_get = new TranslationSyncGet()
                {
                    last_update = UnixTimeStamp.ConvertToUnixTimestamp(last_sync_date),
                    limit = Setting.synchronization.QueryLimit,
                    offset = offset
                };
                // PagingAction returns one page: its rows in result, plus next_offset and total.
                var single_result = await sync_pers.PagingAction(translation_get);
                if (sync_pers.ErrorNo > 0)
                {
                    // The service's own number and text are folded into the description under
                    // 2001, so service error 5 with text "timeout" gives "5 - timeout". Rows from
                    // earlier pages are already committed and stay.
                    ErrorNo = 2001;
                    ErrorDescription = $"{sync_pers.ErrorNo} - {sync_pers.ErrorDescription}";
                    conn.CloseConnection();
                    return;
                }

                var item_array = (TranslationSync[])single_result.result;
                // A null or empty page leaves offset unchanged and breaks out of the loop, which
                // goes straight to the finish step below.
                if (ArrayOpr.NotNullAndHasLength(item_array))
                {
                    offset = single_result.next_offset;
                    var count = single_result.total;
                }
                else
                {
                    break;
                }

                foreach (var item in item_array)
                {
                    var col_name = new List<string>()
                    {
                        "id", "language_id", "variable_value", "translate_value","deleted", "last_update",
                    };
                    var col_val = new List<string>()
                    {
                        item.id.ToString(),
                        item.language_id.ToString(),
                        item.variable_value.Trim().QuotedStr()??"",
                        item.translate_value.Trim().QuotedStr()??"",
                        Convert.ToInt32(item.deleted).ToString(),
                        "'" + UnixTimeStamp.ConvertFromUnixTimestampLocal(item.last_update).ToString() + "'",
                    };
                    // Each translation row gets its own transaction, so a later failure keeps
                    // every row committed before it.
                    if (!conn.StartTransact())
                    {
                        ErrorNo = conn.ErrorNo;
                        ErrorDescription = conn.ErrorDescription;
                        conn.CloseConnection();
                        return;
                    }
                    // A row whose key already exists is replaced rather than duplicated, so
                    // re-downloaded ids update in place.
                    conn.SQL = "REPLACE INTO translation (" + String.Join(",", col_name) + ") VALUES (" + String.Join(",", col_val) + ")";
                    if (!conn.Execute())
                    {
                        // This write error stays in ErrorNo and ErrorDescription unless one of the
                        // marking steps below fails and overwrites it. The rollback discards only
                        // the current row.
                        ErrorNo = conn.ErrorNo;
                        ErrorDescription = conn.ErrorDescription;
                        conn.RollBackTransact();

                        if (!conn.StartTransact())
                        {
                            ErrorNo = conn.ErrorNo;
                            ErrorDescription = conn.ErrorDescription;
                            conn.CloseConnection(42);
                            return;
                        }
                        // A separate transaction sets status_id 2 on sync row 25. The method then
                        // returns, so later rows and pages are not written and the finish step is
                        // skipped.
                        conn.SQL = "UPDATE sync_sqles SET " + string.Format("status_id = {0} WHERE id = {1}", 2, 25);
                        if (!conn.Execute())
                        {
                            ErrorNo = conn.ErrorNo;
                            ErrorDescription = conn.ErrorDescription;
                            conn.RollBackTransact();
                            conn.CloseConnection(43);
                            return;
                        }

                        if (!conn.CommitTransact())
                        {
                            ErrorNo = conn.ErrorNo;
                            ErrorDescription = conn.ErrorDescription;
                            conn.RollBackTransact();
                            conn.CloseConnection(44);
                            return;
                        }

                        conn.CloseConnection(45);
                        return;
                    }

                    if (!conn.CommitTransact())
                    {
                        ErrorNo = conn.ErrorNo;
                        ErrorDescription = conn.ErrorDescription;
                        conn.RollBackTransact();
                        conn.CloseConnection();
                        return;
                    }
                }

                // Reaching here means the page had rows. A next_offset of zero or less marks it as
                // the last page.
                if (offset <= 0)
                    break;

            } while (true);

            // start_date is a member of the class. When it is zero or less, the rows written above
            // stay, but the sync row keeps its old status and finish_date.
            if (start_date <= 0)
            {
                conn.CloseConnection();
                return;
            }

            if (!conn.StartTransact())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.CloseConnection();
                return;
            }

            // FROM_UNIXTIME reads start_date as Unix seconds. Sync row 25 then gets status_id 1
            // together with that finish time.
            conn.SQL = "UPDATE sync_sqles SET " + string.Format("status_id = {0}", 1) + ", finish_date = FROM_UNIXTIME(" + start_date +
                ")" + string.Format(" WHERE id = {0}", 25);
            if (!conn.Execute())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.RollBackTransact();
                conn.CloseConnection(46);
                return;
            }

            if (!conn.CommitTransact())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.RollBackTransact();
                conn.CloseConnection(47);
                return;
            }
            conn.CloseConnection(48);
        }


        /// <summary>
        /// Loading units into the database
        /// </summary>
        public async Task LoadUnit()
        {
            ClearErrorInfo();

            //Start synchronization
            var sync_sqles_persistent = new LocalDbPersistent();
            // Works the same way as the translation lookup. The unit row is keyed by ctlg_Unit,
            // and the sync row updated later has id 8.
            var sync_sqles = sync_sqles_persistent.Get((int)SyncTable.ctlg_Unit);
            if (sync_sqles_persistent.ErrorNo > 0)
            {
                ErrorNo = sync_sqles_persistent.ErrorNo;
                ErrorDescription = sync_sqles_persistent.ErrorDescription;
                return;
            }
            var last_sync_date = sync_sqles[0].date;

            var sync_pers = new PersistentAction<UnitSync[]>(Global.Tables.unit);

            // Units come in a single request with no limit or offset, so the whole change set
            // since last_update arrives at once.
            var unit_get = new UnitSyncGet()
            {
                last_update = UnixTimeStamp.ConvertToUnixTimestamp(last_sync_date)
            };
            var item_array = await sync_pers.Act(unit_get);
            if (sync_pers.ErrorNo > 0)
            {
                // Service failures are reported as 2001 with the service's number and text joined,
                // the same as for translations.
                ErrorNo = 2001;
                ErrorDescription = $"{sync_pers.ErrorNo} - {sync_pers.ErrorDescription}";
                return;
            }

            // Any service error above zero has already returned, so the values copied here are
            // zero or less. An empty download therefore ends with no error, no connection opened
            // and the sync row unchanged.
            if (!ArrayOpr.NotNullAndHasLength(item_array))
            {
                ErrorNo = sync_pers.ErrorNo;
                ErrorDescription = sync_pers.ErrorDescription;
                return;
            }

            var conn = new DBConnection();
            if (!conn.OpenConnection(31))
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                return;
            }
            // Unlike translations, one transaction covers every unit row. A failure on any row
            // rolls back all rows of this run.
            if (!conn.StartTransact())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.CloseConnection(137);
                return;
            }
            foreach (var item in item_array)
            {
                var col_name = new List<string>()
                {
                    "id", "name", "type", "kkm_code", "deleted", "last_update"
                };
                // A kkm_code of 0 is written as 1. The change is made on the downloaded item
                // itself, not only on the written value.
                if(item.kkm_code == 0)
                    item.kkm_code = 1;
                var col_val = new List<string>()
                {
                    item.id.ToString(),
                    item.name.Trim().QuotedStr()??"",
                    Convert.ToInt32(item.type).ToString(),
                    item.kkm_code.ToString(),
                    Convert.ToInt32(item.deleted).ToString(),
                    "'" + UnixTimeStamp.ConvertFromUnixTimestampLocal(item.last_update).ToString() + "'",
                };
                conn.SQL = "REPLACE INTO unit (" + String.Join(",", col_name) + ") VALUES (" + String.Join(",", col_val) + ")";
                if (!conn.Execute())
                {
                    // The rollback discards every unit row of this run. A new transaction then
                    // sets status_id 2 on sync row 8, and the insert error is kept unless that
                    // step fails.
                    ErrorNo = conn.ErrorNo;
                    ErrorDescription = conn.ErrorDescription;
                    conn.RollBackTransact();

                    if (!conn.StartTransact())
                    {
                        ErrorNo = conn.ErrorNo;
                        ErrorDescription = conn.ErrorDescription;
                        conn.CloseConnection(138);
                        return;
                    }
                    conn.SQL = "UPDATE sync_sqles SET " + string.Format("status_id = {0} WHERE id = {1}", 2, 8);
                    if (!conn.Execute())
                    {
                        ErrorNo = conn.ErrorNo;
                        ErrorDescription = conn.ErrorDescription;
                        conn.RollBackTransact();
                        conn.CloseConnection(139);
                        return;
                    }

                    if (!conn.CommitTransact())
                    {
                        ErrorNo = conn.ErrorNo;
                        ErrorDescription = conn.ErrorDescription;
                        conn.RollBackTransact();
                        conn.CloseConnection(140);
                        return;
                    }

                    conn.CloseConnection(141);
                    return;
                }

            }
            // With no positive start_date the unit rows are still committed, but the sync row is
            // left as it was. A failed commit rolls back and keeps the commit error.
            if (start_date <= 0)
            {
                if (!conn.CommitTransact())
                {
                    ErrorNo = conn.ErrorNo;
                    ErrorDescription = conn.ErrorDescription;
                    conn.RollBackTransact();
                }
                conn.CloseConnection();
                return;
            }
            // This update runs inside the transaction that holds the rows, so the rows and
            // status_id 1 with its finish_date are committed together or not at all.
            conn.SQL = "UPDATE sync_sqles SET " + string.Format("status_id = {0}", 1) + ", finish_date = FROM_UNIXTIME(" + start_date +
                ")" + string.Format(" WHERE id = {0}", 8);
            if (!conn.Execute())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.RollBackTransact();
                conn.CloseConnection(142);
                return;
            }

            if (!conn.CommitTransact())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.RollBackTransact();
                conn.CloseConnection(143);
                return;
            }
            conn.CloseConnection(144);
        }


        /// <summary>
        /// Loading the users into the database.
        /// </summary>
        public async Task LoadUser()
        {
            ClearErrorInfo();
            // The connection is declared outside the try so that the catch block can close it. It
            // stays null until created, which is why the catch uses conn?.
            DBConnection conn = null;

            try
            {
                //Start synchronization
                var sync_sqles_persistent = new LocalDbPersistent();
                // The same synchro_user number is used both to read the sync row and to update it
                // in the failure and finish statements.
                var sync_sqles = sync_sqles_persistent.Get(GarviDex.Global.ConstantSystem.Sync.synchro_user);
                if (sync_sqles_persistent.ErrorNo > 0)
                {
                    ErrorNo = sync_sqles_persistent.ErrorNo;
                    ErrorDescription = sync_sqles_persistent.ErrorDescription;
                    return;
                }
                var last_sync_date = sync_sqles[0].date;

                var sync_pers = new PersistentAction<UserSync[]>(Global.Tables.user);

                // Besides last_update, the request carries sell_type_id set to
                // ConstantSystem.SellType.general.
                var department_get = new UserSyncGet()
                {
                    last_update = UnixTimeStamp.ConvertToUnixTimestamp(last_sync_date),
                    sell_type_id = ConstantSystem.SellType.general,
                };
                var item_array = await sync_pers.Act(department_get);
                if (sync_pers.ErrorNo > 0)
                {
                    // Unlike the unit and translation downloads, ErrorNo keeps the service's own
                    // number instead of 2001.
                    ErrorNo = sync_pers.ErrorNo;
                    ErrorDescription = $"{sync_pers.ErrorNo} - {sync_pers.ErrorDescription}";
                    return;
                }

                // As in LoadUnit, an empty download returns with no error, before any connection
                // is opened.
                if (!ArrayOpr.NotNullAndHasLength(item_array))
                {
                    ErrorNo = sync_pers.ErrorNo;
                    ErrorDescription = sync_pers.ErrorDescription;
                    return;
                }

                conn = new DBConnection();
                if (!conn.OpenConnection(ConstantSystem.Connection.app_connection_synchro))
                {
                    ErrorNo = conn.ErrorNo;
                    ErrorDescription = conn.ErrorDescription;
                    return;
                }
                // One transaction covers every user row, as with units.
                if (!conn.StartTransact())
                {
                    ErrorNo = conn.ErrorNo;
                    ErrorDescription = conn.ErrorDescription;
                    conn.CloseConnection();
                    return;
                }
                foreach (var item in item_array)
                {
                    var col_name = new List<string>()
                    {
                        "id", "name", "abbr", "address_full", "bulstat", "bulstat_type_id", "phone_1", "phone_2", "eik", "deleted", "last_update"
                    };
                    // Every text field is first replaced by an empty string when null and only
                    // then trimmed. A missing value is therefore written from "" instead of
                    // stopping the run.
                    var col_val = new List<string>()
                    {
                        item.id.ToString(),
                        (item.name ?? "").Trim().QuotedStr()??"",
                        (item.abbr ?? "").Trim().QuotedStr()??"",
                        (item.address_full ?? "").Trim().QuotedStr()??"",
                        (item.bulstat ?? "").Trim().QuotedStr()??"",
                        item.bulstat_type_id.ToString().QuotedStr()??"",
                        (item.phone_1 ?? "").Trim().QuotedStr()??"",
                        (item.phone_2 ?? "").Trim().QuotedStr()??"",
                        (item.eik ?? "").Trim().QuotedStr()??"",
                        Convert.ToInt32(item.deleted).ToString(),
                        "'" + UnixTimeStamp.ConvertFromUnixTimestampLocal(item.last_update).ToString() + "'",
                    };
                    conn.SQL = "REPLACE INTO user (" + String.Join(",", col_name) + ") VALUES (" + String.Join(",", col_val) + ")";
                    if (!conn.Execute())
                    {
                        ErrorNo = conn.ErrorNo;
                        ErrorDescription = conn.ErrorDescription;
                        // The rollback discards every user row of this run. Sync row synchro_user
                        // then gets status_id 2 in its own transaction, and the insert error stays
                        // reported unless that step fails.
                        conn.RollBackTransact();

                        if (!conn.StartTransact())
                        {
                            ErrorNo = conn.ErrorNo;
                            ErrorDescription = conn.ErrorDescription;
                            conn.CloseConnection();
                            return;
                        }
                        conn.SQL = "UPDATE sync_sqles SET status_id = 2 WHERE id = " + Global.ConstantSystem.Sync.synchro_user;
                        if (!conn.Execute())
                        {
                            ErrorNo = conn.ErrorNo;
                            ErrorDescription = conn.ErrorDescription;
                            conn.RollBackTransact();
                            conn.CloseConnection();
                            return;
                        }

                        if (!conn.CommitTransact())
                        {
                            ErrorNo = conn.ErrorNo;
                            ErrorDescription = conn.ErrorDescription;
                            conn.RollBackTransact();
                            conn.CloseConnection();
                            return;
                        }

                        conn.CloseConnection();
                        return;
                    }
                }
                // This check reads start_date from the sync row itself, not from the class member
                // that LoadTranslate and LoadUnit use.
                if (sync_sqles[0].start_date <= 0)
                {
                    if (!conn.CommitTransact())
                    {
                        ErrorNo = conn.ErrorNo;
                        ErrorDescription = conn.ErrorDescription;
                        conn.RollBackTransact();
                    }
                    conn.CloseConnection();
                    return;
                }
                // finish_date and status_id 1 are written in the same transaction as the user
                // rows. FROM_UNIXTIME reads the row's start_date as Unix seconds.
                conn.SQL = "UPDATE sync_sqles SET finish_date = FROM_UNIXTIME(" + sync_sqles[0].start_date +
                    "), status_id = 1 WHERE id = " + Global.ConstantSystem.Sync.synchro_user;
                if (!conn.Execute())
                {
                    ErrorNo = conn.ErrorNo;
                    ErrorDescription = conn.ErrorDescription;
                    conn.RollBackTransact();
                    conn.CloseConnection();
                    return;
                }

                if (!conn.CommitTransact())
                {
                    ErrorNo = conn.ErrorNo;
                    ErrorDescription = conn.ErrorDescription;
                    conn.RollBackTransact();
                    conn.CloseConnection();
                    return;
                }
                conn.CloseConnection();
            }
            catch (Exception e)
            {
                // Any exception in the steps above is appended to sync_errors.log in the current
                // directory and reported as 3000 with its message. Before the connection object
                // exists, conn is null, so the close is skipped.
                Logger.WriteFileError(e);
                ErrorNo = 3000;
                ErrorDescription = e.Message;
                conn?.CloseConnection();
            }
        }
    }
}

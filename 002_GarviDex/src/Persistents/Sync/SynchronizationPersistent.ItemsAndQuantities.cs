/*
 * Downloads the item catalog and current stock balances from the web service and upserts them into
 * the local Firebird tables ITEM and ITEM_CURRENT_QUANTITY. Both methods start from the date in
 * the first row that LocalDbPersistent.Get returns and report failures through ErrorNo and
 * ErrorDescription rather than exceptions. PullItem fetches pages through
 * PersistentAction.PagingAction and commits each page in its own transaction. PullCurrentQuantity
 * fetches everything in one Act call and commits in batches. A failed row rolls back the open
 * transaction and stamps SRV_LAST_UPDATE with the current time. When the shared start_date field
 * is at least 1, the run ends by writing it as SRV_LAST_UPDATE.
 */
using FirebirdSql.Data.FirebirdClient;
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
        /// Each page gets its own connection and transaction, so a failure on a later page leaves
        /// the rows of earlier committed pages in ITEM.
        /// </summary>
        public async Task PullItem()
        {
            ClearErrorInfo();

            LocalDbPersistent ser_local_db = new LocalDbPersistent();
            SyncProcess[] sync = ser_local_db.Get((int)SyncTable.ctlg_Item);
            if (ser_local_db.ErrorNo > 0) { ErrorNo = ser_local_db.ErrorNo; ErrorDescription = ser_local_db.ErrorDescription; return; }

            // The stored date, as a Unix timestamp, is the lower bound sent as last_update on
            // every page request.
            DateTime lastsync_time = sync[0].date;

            int next_offset = 0;
            int total = 0;
            DBConnection db;

            PersistentAction<ItemSync[]> sync_item_act = new PersistentAction<ItemSync[]>("app/api/sync/item");

            while (true)
            {
                // Only offset changes between requests; last_update and the limit from the
                // synchronization settings stay fixed for the whole run.
                var item_get = new ItemSyncGet { last_update = System.UnixTimeStamp.ConvertToUnixTimestamp(lastsync_time), limit = Global.Settings.Setting.synchronization.QueryLimit, offset = next_offset, };

                SingleArrayOffsettedResult result = await sync_item_act.PagingAction(item_get);
                // PagingAction only tests for error codes above zero, and this check does the
                // same; any positive code is reported as 2001, with the action's own code and text
                // kept in the description.
                if (sync_item_act.ErrorNo > 0)
                {
                    ErrorNo = 2001;
                    ErrorDescription = string.Format("Joylarni sinxronlashtirishda xatolik yuzaga keldi, api servis announ qilgan: {0}, {1}", sync_item_act.ErrorNo, sync_item_act.ErrorDescription);
                    return;
                }
                ItemSync[] items = (ItemSync[])result.result;

                // The offset is taken only from a page that has items. For example, if the server
                // answers next_offset 500, then 1000, then 0, the loop runs three pages and stops
                // after the third.
                if (items.NotNullAndHasLength())
                {
                    next_offset = result.next_offset;
                    total = (int)result.total;
                }

                db = new DBConnection();
                if (!db.OpenConnection(34)) { ErrorNo = db.ErrorNo; ErrorDescription = db.ErrorDescription; return; }

                if (!db.StartTransact()) { ErrorNo = db.ErrorNo; ErrorDescription = db.ErrorDescription; db.CloseConnection(); return; }

                // A null page writes nothing, but its empty transaction is still committed and the
                // connection closed.
                foreach (ItemSync item in items ?? new ItemSync[0])
                {
                    var fields = new List<string> { "ID", "CODE", "NAME", "ARTIFICAL", "UNIT_ID", "UNIT2_ID", "KDT", "VAT_ID", "SIZE_ID", "COLOR_ID", "BRAND_ID",
                        "PRODUCER_ID", "COUNTRY_ID", "DEPARTMENT_ID", "GROUP_ID", "DELETE_MARK", "DELETED", "LAST_UPDATE", "ITEM_TYPE", "ICPS",
                        "LABELED", "COMMISSION_INN", "PACK_CODE", "COMPOUND", "PARENT_ID", "HAS_CHILD" };

                    var data = new List<string>();
                    data.Add(item.id.ToString());
                    data.Add(item.code.ToString());
                    data.Add(item.name.Trim().QuotedStr() ?? "");
                    data.Add(item.articul?.Trim().QuotedStr() ?? "null");
                    data.Add(item.unit_id.ToString());
                    // Nullable references become the bare SQL null literal, so the column is
                    // cleared on update rather than left as it was.
                    data.Add((item.unit2_id != null) ? item.unit2_id.ToString() : "null");
                    data.Add(item.kdt.ToString());
                    data.Add(item.vat_id.ToString());
                    data.Add((item.size_id != null) ? item.size_id.ToString() : "null");
                    data.Add((item.color_id != null) ? item.color_id.ToString() : "null");
                    data.Add((item.brand_id != null) ? item.brand_id.ToString() : "null");
                    data.Add((item.producer_id != null) ? item.producer_id.ToString() : "null");
                    data.Add((item.country_id != null) ? item.country_id.ToString() : "null");
                    data.Add((item.department_id != null) ? item.department_id.ToString() : "null");
                    data.Add(item.group_id.ToString() ?? "");
                    data.Add(Convert.ToInt32(item.deleted_mark).ToString());
                    data.Add(Convert.ToInt32(item.deleted).ToString());
                    // last_update arrives as a Unix timestamp and is written as a quoted local
                    // date-time string.
                    data.Add("'" + System.UnixTimeStamp.ConvertFromUnixTimestampLocal(item.last_update).ToString() + "'");
                    data.Add(Convert.ToInt32(item.type).ToString());
                    data.Add(item.icps.Trim().QuotedStr() ?? "");
                    data.Add(item.is_labeled ? "true" : "false");
                    data.Add(string.IsNullOrWhiteSpace(item.comission_tin) ? "null" : item.comission_tin.Trim().QuotedStr());
                    data.Add(string.IsNullOrWhiteSpace(item.package_code) ? "null" : item.package_code.Trim().QuotedStr());
                    data.Add(item.compound ? "true" : "false");
                    data.Add(item.parent_id.ToString() ?? "");
                    data.Add(item.has_child ? "true" : "false");

                    // EXECUTE BLOCK wraps the upsert so that any database error is re-raised
                    // through EXC_RAISE with a fixed import message plus the server's message
                    // text. MATCHING(ID) updates an existing item or inserts a new one.
                    db.SQL = $@"EXECUTE BLOCK AS BEGIN 
                                    UPDATE OR INSERT INTO ITEM({string.Join(",", fields)}) VALUES({string.Join(",", data)})
                                    MATCHING(ID);
                                WHEN  ANY
                                DO
                                    BEGIN
                                        EXECUTE PROCEDURE EXC_RAISE(2,_ISO-8859-9'Итем импорт қилишда хатолик! / Ошибка импорта итема!'||CHAR(10)||COALESCE(GDS\$MESSAGE,''));
                                    END
                                   END";

                    if (!db.Execute())
                    {
                        ErrorNo = db.ErrorNo; ErrorDescription = db.ErrorDescription;
                        // The rollback discards only the rows of the current page; the error from
                        // the failed row stays in ErrorNo even if the later steps succeed.
                        db.RollBackTransact();

                        if (!db.StartTransact()) { ErrorNo = db.ErrorNo; ErrorDescription = db.ErrorDescription; db.CloseConnection(162); return; }
                        // In Firebird the literal 'NOW' is the current timestamp, so this records
                        // the time of the failed attempt, and LAST_UPDATE is left unchanged.
                        db.SQL = @"UPDATE SYNC_PROCESS SET SRV_LAST_UPDATE = 'NOW' WHERE SYNC_TYPE=12;";
                        if (!db.Execute()) { ErrorNo = db.ErrorNo; ErrorDescription = db.ErrorDescription; db.RollBackTransact(); db.CloseConnection(163); return; }

                        if (!db.CommitTransact()) { ErrorNo = db.ErrorNo; ErrorDescription = db.ErrorDescription; db.RollBackTransact(); db.CloseConnection(164); return; }

                        db.CloseConnection(165);
                        return;
                    }
                }

                if (!db.CommitTransact()) { ErrorNo = db.ErrorNo; ErrorDescription = db.ErrorDescription; db.RollBackTransact(); db.CloseConnection(164); return; }

                db.CloseConnection();
                db = null;
                // The server signals the last page with a next_offset of zero or less.
                if (next_offset <= 0)
                    break;
            }

            // With start_date below 1 the imported items stay committed but no sync time is
            // recorded.
            if (start_date < 1)
                return;

            db = new DBConnection();
            if (!db.OpenConnection(34)) { ErrorNo = db.ErrorNo; ErrorDescription = db.ErrorDescription; return; }

            if (!db.StartTransact()) { ErrorNo = db.ErrorNo; ErrorDescription = db.ErrorDescription; db.CloseConnection(); return; }

            // This runs in a transaction of its own, after all pages have been committed.
            db.SQL = $@"UPDATE SYNC_PROCESS SET SRV_LAST_UPDATE='{System.UnixTimeStamp.ConvertFromUnixTimestampLocal(start_date)}', 
                            LAST_UPDATE = 'now' WHERE SYNC_TYPE={12};";

            if (!db.Execute())
            {
                ErrorNo = db.ErrorNo;
                ErrorDescription = db.ErrorDescription;
                db.RollBackTransact();
                db.CloseConnection(166);
                return;
            }
            if (!db.CommitTransact()) { ErrorNo = db.ErrorNo; ErrorDescription = db.ErrorDescription; db.RollBackTransact(); db.CloseConnection(167); return; }
            db.CloseConnection(168);
        }

        /// <summary>
        /// No paging here: every balance changed since the stored date comes back in one reply.
        /// </summary>
        public async Task PullCurrentQuantity()
        {
            ClearErrorInfo();

            LocalDbPersistent ser_local_db = new LocalDbPersistent();
            SyncProcess[] sync = ser_local_db.Get((int)SyncTable.ctlg_ItemCurrentQuantity);
            if (ser_local_db.ErrorNo > 0) { ErrorNo = ser_local_db.ErrorNo; ErrorDescription = ser_local_db.ErrorDescription; return; }

            DateTime lastsync_time = sync[0].date;
            DBConnection db;

            PersistentAction<ItemCurrentQuantitySync[]> item_quentity_act = new PersistentAction<ItemCurrentQuantitySync[]>("app/api/sync/balance");

            var item_get = new ItemCurrentQuantitySyncGet
            {
                last_update = System.UnixTimeStamp.ConvertToUnixTimestamp(lastsync_time),
            };

            // Act clears the action's previous error first, so ErrorNo reflects this call only.
            var items = await item_quentity_act.Act(item_get);
            if (item_quentity_act.ErrorNo > 0)
            {
                ErrorNo = 2001;
                ErrorDescription = string.Format("Joylarning soni sinxronlashtirishda xatolik yuzaga keldi, api servis announ qilgan: {0}, {1}", item_quentity_act.ErrorNo, item_quentity_act.ErrorDescription);
                return;
            }

            // Positive codes have already returned above, so an empty or null reply ends the run
            // with a code of zero or below and without touching the database.
            if (!items.NotNullAndHasLength())
            {
                ErrorNo = item_quentity_act.ErrorNo; ErrorDescription = item_quentity_act.ErrorDescription;
                return;
            }

            db = new DBConnection();
            if (!db.OpenConnection(38)) { ErrorNo = db.ErrorNo; ErrorDescription = db.ErrorDescription; return; }

            if (!db.StartTransact()) { ErrorNo = db.ErrorNo; ErrorDescription = db.ErrorDescription; db.CloseConnection(178); return; }
            // Counts the rows in the open transaction; checked before it is incremented.
            long i = 0;
            foreach (ItemCurrentQuantitySync item in items)
            {
                var fields = new List<string> { "ITEM_ID", "STOCK_ID", "QUANTITY", "LAST_UPDATE", };
                var data = new List<string> { item.item_id.ToString(), item.stock_id.ToString(), item.quantity.ToSQLString(),
                        "'" + System.UnixTimeStamp.ConvertFromUnixTimestampLocal(item.last_update).ToString() + "'"};

                // A balance row is identified by the pair of item and stock, so one item may have
                // one row per stock.
                db.SQL = $@"UPDATE OR INSERT INTO ITEM_CURRENT_QUANTITY(
                                                                        {string.Join(",", fields)}) VALUES( 
                                                                        {string.Join(",", data)}) MATCHING(ITEM_ID, STOCK_ID);";

                if (!db.Execute())
                {
                    ErrorNo = db.ErrorNo; ErrorDescription = db.ErrorDescription;
                    db.RollBackTransact();

                    // Batches committed earlier stay in the table; only the current batch is
                    // rolled back before the failure time is written for sync type 38.
                    if (!db.StartTransact()) { ErrorNo = db.ErrorNo; ErrorDescription = db.ErrorDescription; db.CloseConnection(178); return; }
                    db.SQL = @"UPDATE SYNC_PROCESS SET SRV_LAST_UPDATE = 'NOW' WHERE SYNC_TYPE=38;";
                    if (!db.Execute()) { ErrorNo = db.ErrorNo; ErrorDescription = db.ErrorDescription; db.RollBackTransact(); db.CloseConnection(179); return; }

                    if (!db.CommitTransact()) { ErrorNo = db.ErrorNo; ErrorDescription = db.ErrorDescription; db.RollBackTransact(); db.CloseConnection(180); return; }

                    db.CloseConnection(181);
                    return;
                }

                // Because the check comes before the increment, the first commit happens after
                // 1001 rows: item 1 leaves i at 1, and item 1001 finds i at 1000. After the reset
                // i becomes 1 at once, so each later batch holds 1000 rows.
                if (i == 1000)
                {
                    if (!db.CommitTransact()) { ErrorNo = db.ErrorNo; ErrorDescription = db.ErrorDescription; db.RollBackTransact(); db.CloseConnection(183); return; }

                    db.CloseConnection();
                    db = null;
                    db = new DBConnection();
                    db.OpenConnection();
                    if (!db.StartTransact()) { ErrorNo = db.ErrorNo; ErrorDescription = db.ErrorDescription; db.CloseConnection(); return; }
                    i = 0;
                }
                i++;
            }

            // The final batch is still committed here even though no sync time is written.
            if (start_date < 1)
            {
                if (!db.CommitTransact()) { ErrorNo = db.ErrorNo; ErrorDescription = db.ErrorDescription; db.RollBackTransact(); }
                db.CloseConnection(184);
                return;
            }

            // The sync times are written in the same transaction as the last batch, so they are
            // saved only if that batch commits.
            db.SQL = $@"UPDATE SYNC_PROCESS SET SRV_LAST_UPDATE='{System.UnixTimeStamp.ConvertFromUnixTimestampLocal(start_date)}', 
                            LAST_UPDATE = 'now' WHERE SYNC_TYPE={38};";

            if (!db.Execute())
            {
                ErrorNo = db.ErrorNo;
                ErrorDescription = db.ErrorDescription;
                db.RollBackTransact();
                db.CloseConnection(182);
                return;
            }
            if (!db.CommitTransact()) { ErrorNo = db.ErrorNo; ErrorDescription = db.ErrorDescription; db.RollBackTransact(); db.CloseConnection(183); return; }
            db.CloseConnection(184);
        }
    }
}

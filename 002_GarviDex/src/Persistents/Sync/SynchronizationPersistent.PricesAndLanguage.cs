/*
 * Fetches item last-cost, item-price and language records from a remote API and upserts them into
 * local database tables. Each of the three methods follows the same path. It reads the locally
 * stored sync time through LocalDbPersistent, sends it as a Unix timestamp in a request object,
 * then writes every returned record inside a transaction on a DBConnection. Results are reported
 * only through the shared ErrorNo and ErrorDescription fields, which ClearErrorInfo resets at the
 * start of each call. On a failed upsert the open transaction is rolled back and the method's
 * sync_process row gets status 2. When the shared start_date field is at least 1, a successful run
 * instead gives that row status 1 and the start date, committed with the last records.
 */
using System;
using System.Collections.Generic;

using System.Threading.Tasks;
using GarviDex.Connection;
using GarviDex.Models.Sync;
using GarviDex.Persistents.Api;
using GarviDex.Persistents.DB;

namespace GarviDex.Persistents.Sync
{
    internal partial class SynchronizationPersistent
    {
        /// <summary>
        /// Syncs the item_last_cost table. It returns without throwing on every handled failure, so
        /// callers must check ErrorNo after awaiting.
        /// </summary>
        public async Task GetItemLastCost(SynchronizationParams task)
        {
            // Resets the error fields so a caller sees only this run's outcome, not one left over
            // from an earlier call on the same instance.
            ClearErrorInfo();

            LocalDbPersistent LocalDbPersistent = new LocalDbPersistent();
            SyncProcess[] SyncProcesses = LocalDbPersistent.Get((int)SyncTable.ctlg_ItemLastCost);
            if (LocalDbPersistent.ErrorNo > 0)
            {
                ErrorNo = LocalDbPersistent.ErrorNo;
                ErrorDescription = LocalDbPersistent.ErrorDescription;
                return;
            }

            // Takes the first row's date as the point to sync from. This relies on the lookup
            // returning at least one row whenever it reports no error.
            DateTime LastUpdate = SyncProcesses[0].date;

            PersistentAction<ItemLastCostSync[]> SalesGet = new PersistentAction<ItemLastCostSync[]>("ItemLastCostSync/Get/");
            
            // Unlike the price and language requests, this one also sends the cash server id from
            // the global settings along with the timestamp.
            ItemLastCostSyncGet ItemLastCostSyncGet = new ItemLastCostSyncGet
            {
                cash_server_id = Global.Settings.Setting.cash_server_id,
                last_update = UnixTimeStamp.ConvertToUnixTimestamp(LastUpdate)
            };

            ItemLastCostSync[] Records = await SalesGet.Act(ItemLastCostSyncGet);
            // A server-side failure is reported as 2001, with the server's own number and
            // description folded into the message. Nothing is written locally in that case.
            if (SalesGet.ErrorNo > 0)
            {
                ErrorNo = 2001;
                ErrorDescription = $"Sunucu Tarafında Hata Oluştu : [{SalesGet.ErrorNo}] {SalesGet.ErrorDescription}";
                return;
            }

            // A null or empty reply ends the method before any database work. The request's error
            // fields are copied, and by this point their number is not positive.
            if (!ArrayOpr.NotNullAndHasLength(Records))
            {
                ErrorNo = SalesGet.ErrorNo;
                ErrorDescription = SalesGet.ErrorDescription;
                return;
            }

            DBConnection DBConnection = new DBConnection();
            if (!DBConnection.OpenConnection(38))
            {
                ErrorNo = DBConnection.ErrorNo;
                ErrorDescription = DBConnection.ErrorDescription;
                return;
            }

            // Without a transaction there is nothing to roll back, so the connection is only
            // closed.
            if (!DBConnection.StartTransact())
            {
                ErrorNo = DBConnection.ErrorNo;
                ErrorDescription = DBConnection.ErrorDescription;
                DBConnection.CloseConnection(178);
                return;
            }

            // Counts upserts in the current transaction. Because the check comes before the
            // increment, the first commit happens after the 1001st record (counter 1000), and each
            // later commit after 1000 more.
            long recordCount = 0;

            foreach (ItemLastCostSync Record in Records)
            {
                List<string> Columns = new List<string> { "item_id",   "value",      "createdate"  };
                // The timestamp is converted to a local date-time and wrapped in single quotes so
                // it is inlined as an SQL string literal.
                List<string> Values  = new List<string> { Record.item_id.ToString(), Record.value.ToSQLString(),      $"'{UnixTimeStamp.ConvertFromUnixTimestampLocal(Record.last_update)}'"   };

                // UPDATE OR INSERT ... MATCHING updates the row whose item_id matches, or inserts
                // a new one when none does. Re-sending the same item overwrites rather than
                // duplicates it.
                DBConnection.SQL = 
                        $"UPDATE OR INSERT INTO item_last_cost( {string.Join(", ", Columns)} ) " +
                        $"VALUES({string.Join(", ", Values)}) " +
                        $"MATCHING(item_id); ";

                if (!DBConnection.Execute())
                {
                    ErrorNo = DBConnection.ErrorNo;
                    ErrorDescription = DBConnection.ErrorDescription;
                    // Rolling back discards only the current batch. Records committed at earlier
                    // 1000-record boundaries stay in the table.
                    DBConnection.RollBackTransact();

                    // A fresh transaction is needed because the rollback ended the previous one,
                    // and the status write below must be committed on its own.
                    if (!DBConnection.StartTransact())
                    {
                        ErrorNo = DBConnection.ErrorNo;
                        ErrorDescription = DBConnection.ErrorDescription;
                        DBConnection.CloseConnection(178);
                        return;
                    }

                    //son hareket yap
                    DBConnection.SQL =
                                    "UPDATE sync_process " +
                                    $"SET " +
                                    $"status={2} " +
                                    $"WHERE ID = {39}";

                    if (!DBConnection.Execute())
                    {
                        ErrorNo = DBConnection.ErrorNo;
                        ErrorDescription = DBConnection.ErrorDescription;
                        DBConnection.RollBackTransact();
                        DBConnection.CloseConnection(179);
                        return;
                    }

                    if (!DBConnection.CommitTransact())
                    {
                        ErrorNo = DBConnection.ErrorNo;
                        ErrorDescription = DBConnection.ErrorDescription;
                        DBConnection.RollBackTransact();
                        DBConnection.CloseConnection(180);
                        return;
                    }

                    // ErrorNo still holds the failed upsert's error here, so the caller sees a
                    // failure even though the status write succeeded.
                    DBConnection.CloseConnection(181);
                    return;
                }

                // When the counter reaches 1000, the batch is committed and the connection is
                // replaced. This bounds the size of each transaction.
                if (recordCount == 1000)
                {
                    if (!DBConnection.CommitTransact())
                    {
                        ErrorNo = DBConnection.ErrorNo;
                        ErrorDescription = DBConnection.ErrorDescription;
                        DBConnection.RollBackTransact();
                        DBConnection.CloseConnection(183);
                        return;
                    }
                    
                    // The old connection is closed and a new DBConnection is opened for the next
                    // batch. A transaction is then started on that new object.
                    DBConnection.CloseConnection();

                    DBConnection = null;
                    DBConnection = new DBConnection();
                    DBConnection.OpenConnection();

                    if (!DBConnection.StartTransact())
                    {
                        ErrorNo = DBConnection.ErrorNo;
                        ErrorDescription = DBConnection.ErrorDescription;
                        DBConnection.CloseConnection();
                        return;
                    }

                    // Reset to 0 and then incremented to 1 below, so the record just written
                    // counts toward the new batch.
                    recordCount = 0;
                }

                recordCount++;
            }

            // With start_date below 1, the last batch is committed and the connection closed
            // without touching sync_process. A failed commit is recorded in the error fields and
            // rolled back.
            if (start_date < 1)
            {
                if (!DBConnection.CommitTransact())
                {
                    ErrorNo = DBConnection.ErrorNo;
                    ErrorDescription = DBConnection.ErrorDescription;
                    DBConnection.RollBackTransact();
                }
                DBConnection.CloseConnection();
                return;
            }

            // Status 1 and the start date are written for row 39 in the same transaction as the
            // final batch. The records and the status are therefore committed together or not at
            // all.
            DBConnection.SQL =
                            "UPDATE sync_process " +
                            $"SET status={1}, " +
                            $"start_date='{UnixTimeStamp.ConvertFromUnixTimestampLocal(start_date)}' " +
                            $"WHERE ID = {39} ;";

            if (!DBConnection.Execute())
            {
                ErrorNo = DBConnection.ErrorNo;
                ErrorDescription = DBConnection.ErrorDescription;
                DBConnection.RollBackTransact();
                DBConnection.CloseConnection(182);
                return;
            }

            // If the final commit fails, both the last batch of records and the status change are
            // rolled back.
            if (!DBConnection.CommitTransact())
            {
                ErrorNo = DBConnection.ErrorNo;
                ErrorDescription = DBConnection.ErrorDescription;
                DBConnection.RollBackTransact();
                DBConnection.CloseConnection(183);
                return;
            }

            DBConnection.CloseConnection(184);
        }

        /// <summary>
        /// Syncs the item_price table, following the same steps and 1000-record batching as
        /// GetItemLastCost. It writes sync_process row 14 instead.
        /// </summary>
        public async Task GetItemPrice(SynchronizationParams task)
        {
            ClearErrorInfo();

            LocalDbPersistent LocalDbPersistent = new LocalDbPersistent();
            SyncProcess[] SyncProcesses = LocalDbPersistent.Get((int)SyncTable.ctlg_ItemPrice);
            if (LocalDbPersistent.ErrorNo > 0)
            {
                ErrorNo = LocalDbPersistent.ErrorNo;
                ErrorDescription = LocalDbPersistent.ErrorDescription;
                return;
            }

            DateTime LastUpdate = SyncProcesses[0].date;

            PersistentAction<ItemPriceSync[]> SalesGet = new PersistentAction<ItemPriceSync[]>("ItemPriceSync/Get/");

            // Only the timestamp is sent. No cash server id is included in this request.
            ItemPriceSyncGet ItemPriceSyncGet = new ItemPriceSyncGet
            {
                last_update = UnixTimeStamp.ConvertToUnixTimestamp(LastUpdate)
            };

            ItemPriceSync[] Records = await SalesGet.Act(ItemPriceSyncGet);

            if (SalesGet.ErrorNo > 0)
            {
                ErrorNo = 2001;
                ErrorDescription = $"Sunucu Tarafında Hata Oluştu : [{SalesGet.ErrorNo}] {SalesGet.ErrorDescription}";
                return;
            }

            if (!ArrayOpr.NotNullAndHasLength(Records))
            {
                ErrorNo = SalesGet.ErrorNo;
                ErrorDescription = SalesGet.ErrorDescription;
                return;
            }

            DBConnection DBConnection = new DBConnection();
         
            if (!DBConnection.OpenConnection(36))
            {
                ErrorNo = DBConnection.ErrorNo;
                ErrorDescription = DBConnection.ErrorDescription;
                return;
            }

            if (!DBConnection.StartTransact())
            {
                ErrorNo = DBConnection.ErrorNo;
                ErrorDescription = DBConnection.ErrorDescription;
                DBConnection.CloseConnection(177);
                return;
            }


            long recordCount = 0;

            foreach (ItemPriceSync Record in Records)
            {
                List<string> Columns = new List<string> { "item_id", "price_type_id", "value", "createdate" };
                List<string> Values = new List<string> { Record.item_id.ToString(), Record.price_type_id.ToString(), Record.value.ToSQLString(), $"'{UnixTimeStamp.ConvertFromUnixTimestampLocal(Record.last_update)}'" };

                // Rows are matched on the item_id and price_type_id pair, so each item keeps one
                // price per price type.
                DBConnection.SQL =
                        $"UPDATE OR INSERT INTO item_price( {string.Join(", ", Columns)} ) " +
                        $"VALUES({string.Join(", ", Values)}) " +
                        $"MATCHING(item_id,price_type_id); ";

                if (!DBConnection.Execute())
                {
                    ErrorNo = DBConnection.ErrorNo;
                    ErrorDescription = DBConnection.ErrorDescription;


                    // Earlier committed batches survive this rollback. Only records since the last
                    // 1000-record commit are lost, and row 14 is then marked with status 2.
                    DBConnection.RollBackTransact();

                    if (!DBConnection.StartTransact())
                    {
                        ErrorNo = DBConnection.ErrorNo;
                        ErrorDescription = DBConnection.ErrorDescription;

                        DBConnection.CloseConnection(178);

                        return;
                    }

                    //son hareket yap
                    DBConnection.SQL =
                                    "UPDATE sync_process " +
                                    $"SET " +
                                    $"status={2} " +
                                    $"WHERE ID = {14}";

                    if (!DBConnection.Execute())
                    {
                        ErrorNo = DBConnection.ErrorNo;
                        ErrorDescription = DBConnection.ErrorDescription;


                        DBConnection.RollBackTransact();
                        DBConnection.CloseConnection(179);
                        return;
                    }

                    if (!DBConnection.CommitTransact())
                    {
                        ErrorNo = DBConnection.ErrorNo;
                        ErrorDescription = DBConnection.ErrorDescription;


                        DBConnection.RollBackTransact();
                        DBConnection.CloseConnection(180);
                        return;
                    }

                    DBConnection.CloseConnection(181);
                    return;
                }

                // Same boundary as in GetItemLastCost: the first commit happens after 1001
                // records, and later ones every 1000.
                if (recordCount == 1000)
                {
                    if (!DBConnection.CommitTransact())
                    {
                        ErrorNo = DBConnection.ErrorNo;
                        ErrorDescription = DBConnection.ErrorDescription;

                        DBConnection.RollBackTransact();
                        DBConnection.CloseConnection(183);
                        return;
                    }

                    DBConnection.CloseConnection();

                    DBConnection = null;
                    DBConnection = new DBConnection();
                    DBConnection.OpenConnection();

                    if (!DBConnection.StartTransact())
                    {
                        ErrorNo = DBConnection.ErrorNo;
                        ErrorDescription = DBConnection.ErrorDescription;

                        DBConnection.CloseConnection();

                        return;
                    }

                    recordCount = 0;
                }

                recordCount++;
            }

            // With no positive start_date, the remaining records are committed but row 14 keeps
            // its previous status.
            if (start_date < 1)
            {
                if (!DBConnection.CommitTransact())
                {
                    ErrorNo = DBConnection.ErrorNo;
                    ErrorDescription = DBConnection.ErrorDescription;
                    DBConnection.RollBackTransact();
                }
                DBConnection.CloseConnection();
                return;
            }

            // This status update shares the transaction of the last batch of prices.
            DBConnection.SQL =
                            "UPDATE sync_process " +
                            $"SET status={1}, " +
                            $"start_date='{UnixTimeStamp.ConvertFromUnixTimestampLocal(start_date)}' " +
                            $"WHERE ID = {14} ;";

            if (!DBConnection.Execute())
            {
                ErrorNo = DBConnection.ErrorNo;
                ErrorDescription = DBConnection.ErrorDescription;

                DBConnection.RollBackTransact();
                DBConnection.CloseConnection(182);
                return;
            }

            if (!DBConnection.CommitTransact())
            {
                ErrorNo = DBConnection.ErrorNo;
                ErrorDescription = DBConnection.ErrorDescription;

                DBConnection.RollBackTransact();
                DBConnection.CloseConnection(183);
                return;
            }

            DBConnection.CloseConnection(184);
        }


        /// <summary>
        /// Syncs the Language table and writes sync_process row 26. It keeps no record counter, so
        /// all returned languages go through one transaction.
        /// </summary>
        public async Task GetLanguage(SynchronizationParams task)
        {
            ClearErrorInfo();

            LocalDbPersistent LocalDbPersistent = new LocalDbPersistent();
            SyncProcess[] SyncProcesses = LocalDbPersistent.Get((int)SyncTable.lang_Language);
            if (LocalDbPersistent.ErrorNo > 0)
            {
                ErrorNo = LocalDbPersistent.ErrorNo;
                ErrorDescription = LocalDbPersistent.ErrorDescription;
                return;
            }

            DateTime LastUpdate = SyncProcesses[0].date;

            PersistentAction<LanguageSync[]> SalesGet = new PersistentAction<LanguageSync[]>("LanguageSync/Get/");

            LanguageSyncGet LanguageSyncGet = new LanguageSyncGet
            {
                last_update = UnixTimeStamp.ConvertToUnixTimestamp(LastUpdate)
            };

            LanguageSync[] Records = await SalesGet.Act(LanguageSyncGet);
            if (SalesGet.ErrorNo > 0)
            {
                ErrorNo = 2001;
                ErrorDescription = $"Sunucu Tarafında Hata Oluştu : [{SalesGet.ErrorNo}] {SalesGet.ErrorDescription}";
                return;
            }

            if (!ArrayOpr.NotNullAndHasLength(Records))
            {
                ErrorNo = SalesGet.ErrorNo;
                ErrorDescription = SalesGet.ErrorDescription;
                return;
            }

            DBConnection DBConnection = new DBConnection();
            if (!DBConnection.OpenConnection(18))
            {
                ErrorNo = DBConnection.ErrorNo;
                ErrorDescription = DBConnection.ErrorDescription;
                return;
            }

            if (!DBConnection.StartTransact())
            {
                ErrorNo = DBConnection.ErrorNo;
                ErrorDescription = DBConnection.ErrorDescription;
                DBConnection.CloseConnection(33);
                return;
            }

            // With no batching, a failure on any record rolls back every language written so far
            // in this run.
            foreach (LanguageSync Record in Records)
            {
                List<string> Columns = new List<string> { "id", "code" ,"name", "deleted", "createdate" };
                // Code and name are trimmed and quoted. If QuotedStr yields null, an empty string
                // literal is used. Convert.ToInt32 turns the deleted value into an integer
                // literal.
                List<string> Values = new List<string> { Record.id.ToString(), Record.code.Trim().QuotedStr() ?? "''", Record.name.Trim().QuotedStr() ?? "''", Convert.ToInt32(Record.deleted).ToString(), $"'{UnixTimeStamp.ConvertFromUnixTimestampLocal(Record.last_update)}'" };

                // Rows are matched on id, so a language already present is updated in place,
                // including its deleted flag.
                DBConnection.SQL =
                        $"UPDATE OR INSERT INTO Language( {string.Join(", ", Columns)} ) " +
                        $"VALUES({string.Join(", ", Values)}) " +
                        $"MATCHING (id); ";

                if (!DBConnection.Execute())
                {
                    ErrorNo = DBConnection.ErrorNo;
                    ErrorDescription = DBConnection.ErrorDescription;

                    // After this rollback no language from the run remains. Only the status-2
                    // write for row 26 is committed below.
                    DBConnection.RollBackTransact();

                    if (!DBConnection.StartTransact())
                    {
                        ErrorNo = DBConnection.ErrorNo;
                        ErrorDescription = DBConnection.ErrorDescription;
                        DBConnection.CloseConnection(34);
                        return;
                    }

                    //son hareket yap
                    DBConnection.SQL =

                                    "UPDATE sync_process " +
                                    $"SET " +
                                    $"status={2} " +
                                    $"WHERE ID = {26}";

                    if (!DBConnection.Execute())
                    {
                        ErrorNo = DBConnection.ErrorNo;
                        ErrorDescription = DBConnection.ErrorDescription;

                        DBConnection.RollBackTransact();
                        DBConnection.CloseConnection(35);
                        return;
                    }

                    if (!DBConnection.CommitTransact())
                    {
                        ErrorNo = DBConnection.ErrorNo;
                        ErrorDescription = DBConnection.ErrorDescription;
                        DBConnection.RollBackTransact();
                        DBConnection.CloseConnection(36);
                        return;
                    }

                    DBConnection.CloseConnection(37);
                    return;
                }
            }

            // When start_date is below 1, the languages are committed and row 26 is left
            // unchanged.
            if (start_date < 1)
            {
                if (!DBConnection.CommitTransact())
                {
                    ErrorNo = DBConnection.ErrorNo;
                    ErrorDescription = DBConnection.ErrorDescription;
                    DBConnection.RollBackTransact();
                }
                DBConnection.CloseConnection();
                return;
            }

            // Status 1 and the start date are written inside the same transaction as every
            // upserted language, so one commit covers both.
            DBConnection.SQL = "UPDATE sync_process " +
                               $"SET status={1}, start_date='{UnixTimeStamp.ConvertFromUnixTimestampLocal(start_date)}' " +
                               $"WHERE ID = {26} ;";

            if (!DBConnection.Execute())
            {
                ErrorNo = DBConnection.ErrorNo;
                ErrorDescription = DBConnection.ErrorDescription;

                DBConnection.RollBackTransact();
                DBConnection.CloseConnection(38);
                return;
            }

            // A failed commit here undoes the whole language sync along with the status update.
            if (!DBConnection.CommitTransact())
            {
                ErrorNo = DBConnection.ErrorNo;
                ErrorDescription = DBConnection.ErrorDescription;

                DBConnection.RollBackTransact();
                DBConnection.CloseConnection(39);
                return;
            }

            DBConnection.CloseConnection(40);
        }

    }
}

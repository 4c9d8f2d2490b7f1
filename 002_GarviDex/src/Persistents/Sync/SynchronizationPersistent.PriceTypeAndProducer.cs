/*
 * Pulls price types, producers and promo card programs from the server API and upserts them into
 * the local database, with one method per table. Each method reads its sync-process record through
 * LocalDbPersistent and sends that record's date to the API as a Unix timestamp. When the reply is
 * not empty, it opens a DBConnection and runs one transaction that upserts every row, keyed on
 * stamp. Outcomes are reported only through the shared ErrorNo and ErrorDescription fields. The
 * class field start_date decides whether the sync-process row is advanced after a successful
 * batch, and a failed row rolls back the whole batch while a second transaction records the
 * failure in SYNCPROCESS.
 */
using GarviDex.Connection;
using GarviDex.Models;
using GarviDex.Models.Sync;
using GarviDex.Persistents.Api;
using GarviDex.Persistents.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace GarviDex.Persistents.Sync
{
    partial class SynchronizationPersistent
    {
        #region PriceType

        /// <summary>
        /// Syncs PRICETYPE and returns no value, so callers learn the outcome only by reading
        /// ErrorNo and ErrorDescription after the await completes.
        /// </summary>
        private async Task PriceType()
        {
            ClearErrorInfo();

            var localDbPersistent = new LocalDbPersistent();
            // Reads the sync-process rows for ctlg_PriceType. An ErrorNo above zero from
            // LocalDbPersistent is copied and ends the run before any network call is made.
            var syncProcesses = localDbPersistent.Get((int)SyncTable.ctlg_PriceType);

            if (localDbPersistent.ErrorNo > 0)
            {
                ErrorNo = localDbPersistent.ErrorNo;
                ErrorDescription = localDbPersistent.ErrorDescription;
                return;
            }

            // Only the first row is used, so Get must return at least one row whenever its ErrorNo
            // is 0. An empty result would make this index throw.
            var lastDate = syncProcesses[0].date;

            var priceTypeSyncApi = new PersistentAction<PriceTypeSync[]>("PriceType/PriceType");
            // The stored date is sent to the server in last_update as a Unix timestamp.
            var priceTypeSyncGet = new PriceTypeSyncGet() { last_update = lastDate.ConvertToUnixTimestamp() };
            var result = await priceTypeSyncApi.Act(priceTypeSyncGet);

            // Any API error is replaced by the fixed code 2001, and the API's own number and text
            // are kept inside the description.
            if (priceTypeSyncApi.ErrorNo > 0)
            {
                ErrorNo = 2001;
                ErrorDescription = $"Грешка при синхронизация от сървърен система: {priceTypeSyncApi.ErrorNo} - {priceTypeSyncApi.ErrorDescription}";
                return;
            }

            // A null or empty reply ends the run without touching the database. The branch above
            // already returned for API error numbers above zero, so the ErrorNo copied here is
            // always zero or less.
            if (!result.NotNullAndHasLength())
            {
                ErrorNo = priceTypeSyncApi.ErrorNo;
                ErrorDescription = priceTypeSyncApi.ErrorDescription;
                return;
            }

            // The connection is opened only when there is data, and every return below this point
            // closes it.
            var dBConnection = new DBConnection();
            if (!dBConnection.OpenConnection(22))
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                return;
            }

            // All upserts share this one transaction, so the batch is stored either in full or not
            // at all.
            if (!dBConnection.StartTransact())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.CloseConnection(65);
                return;
            }

            foreach (var item in result)
            {
                // The column list is rebuilt for each item but never changes. Its order must match
                // the values list position by position.
                List<string> columnNames = new List<string>()
                   {
                        "stamp",
                        "name",
                        "round_to",
                        "markup",
                        "max_discount",
                        "del_mark",
                        "last_update",
                        "version"
                };


                // Values are raw SQL literals joined with commas. For example, an item with id 7
                // and deleted true puts 7 in the first slot and 1 in the sixth. last_update is
                // converted from Unix time to a local date-time and wrapped in single quotes, and
                // the eighth value, currency_id, fills the version column.
                List<string> values = new List<string>()
                   {
                        item.id.ToString(),
                        item.name.Trim().QuotedStr() ?? "",
                        item.round_to.ToSQLString(),
                        item.markup.ToSQLString(),
                        item.max_discount.ToSQLString(),
                        Convert.ToInt32(item.deleted).ToString(),
                        $"'{item.last_update.ConvertFromUnixTimestampLocal().ToString()}'",
                        item.currency_id.ToString()
                };

                // UPDATE OR INSERT ... MATCHING (stamp) updates the row whose stamp equals the
                // item id, or inserts a new one. Replaying the same reply therefore still leaves
                // one row per id.
                dBConnection.SQL = $@"UPDATE OR INSERT INTO PRICETYPE ({string.Join(",", columnNames)})
                                                           VALUES ({string.Join(",", values)})
                                                MATCHING (stamp)";

                // On the first failed row the batch is rolled back, so rows upserted earlier in
                // this loop are discarded as well. The Execute error is kept in ErrorNo.
                if (!dBConnection.Execute())
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.RollBackTransact();

                    // A fresh transaction is needed because the rollback ended the old one. It
                    // carries only the status update below.
                    if (!dBConnection.StartTransact())
                    {
                        ErrorNo = dBConnection.ErrorNo;
                        ErrorDescription = dBConnection.ErrorDescription;
                        dBConnection.CloseConnection(66);
                        return;
                    }

                    // Writes STATUS 2 to sync-process row 13 and leaves its LAST_UPDATE unchanged.
                    dBConnection.SQL = "UPDATE SYNCPROCESS SET " + string.Format("STATUS = {0} WHERE ID = {1}", 2, 13);

                    // If this status write or its commit fails, that error replaces the one from
                    // the failed upsert.
                    if (!dBConnection.Execute())
                    {
                        ErrorNo = dBConnection.ErrorNo;
                        ErrorDescription = dBConnection.ErrorDescription;
                        dBConnection.RollBackTransact();
                        dBConnection.CloseConnection(67);
                        return;
                    }

                    if (!dBConnection.CommitTransact())
                    {
                        ErrorNo = dBConnection.ErrorNo;
                        ErrorDescription = dBConnection.ErrorDescription;
                        dBConnection.RollBackTransact();
                        dBConnection.CloseConnection(68);
                        return;
                    }
                    // When the status write commits, the method returns with ErrorNo still holding
                    // the upsert error, and no further items are processed.
                    dBConnection.CloseConnection(69);

                    return;
                }
            }

            // When start_date is below 1, the upserts are committed but SYNCPROCESS is left as it
            // is. A failed commit is recorded and rolled back, and the connection closes either
            // way.
            if (start_date < 1)
            {
                if (!dBConnection.CommitTransact())
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.RollBackTransact();
                }
                dBConnection.CloseConnection(72);
                return;
            }
           
            // With a start_date of 1 or more, row 13 gets STATUS 1 and a LAST_UPDATE converted
            // from start_date to local time. This runs in the same transaction as the upserts, so
            // the marker moves only if the data commits.
            dBConnection.SQL = "UPDATE SYNCPROCESS SET " + string.Format("STATUS = {0}", 1) + " , LAST_UPDATE = '" + start_date.ConvertFromUnixTimestampLocal() + "'" + string.Format(" WHERE ID = {0}", 13);

            if (!dBConnection.Execute())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.RollBackTransact();
                dBConnection.CloseConnection(70);
                return;
            }

            // A failed commit is followed by a rollback, which undoes both the upserts and the
            // status change.
            if (!dBConnection.CommitTransact())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.RollBackTransact();
                dBConnection.CloseConnection(71);
                return;
            }

            dBConnection.CloseConnection(72);

            return;
        }

        #endregion

        #region Producer
        /// <summary>
        /// Follows the same flow as PriceType for the PRODUCER table, using the ctlg_Producer sync
        /// record, the Unit/Producer endpoint and sync-process ID 6.
        /// </summary>
        private async Task Producer()
        {
            ClearErrorInfo();

            var localDbPersistent = new LocalDbPersistent();
            var syncProcesses = localDbPersistent.Get((int)SyncTable.ctlg_Producer);

            if (localDbPersistent.ErrorNo > 0)
            {
                ErrorNo = localDbPersistent.ErrorNo;
                ErrorDescription = localDbPersistent.ErrorDescription;
                return;
            }

            // As in PriceType, Get must return at least one row when its ErrorNo is 0.
            var lastDate = syncProcesses[0].date;

            var producerSyncApi = new PersistentAction<ProducerSync[]>("Unit/Producer");
            var producerSyncGet = new ProducerSyncGet() { last_update = lastDate.ConvertToUnixTimestamp() };
            var result = await producerSyncApi.Act(producerSyncGet);

            if (producerSyncApi.ErrorNo > 0)
            {
                ErrorNo = 2001;
                ErrorDescription = $"Грешка при синхронизация от сървърен система: {producerSyncApi.ErrorNo} - {producerSyncApi.ErrorDescription}";
                return;
            }

            if (!result.NotNullAndHasLength())
            {
                ErrorNo = producerSyncApi.ErrorNo;
                ErrorDescription = producerSyncApi.ErrorDescription;
                return;
            }

            var dBConnection = new DBConnection();
            if (!dBConnection.OpenConnection(29))
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                return;
            }

            if (!dBConnection.StartTransact())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.CloseConnection(121);
                return;
            }

            foreach (var item in result)
            {
                List<string> columnNames = new List<string>()
                   {
                        "stamp",
                        "name",
                        "del_mark",
                        "last_update"
                   };


                // Four values in the same order as the four columns. deleted is stored as 0 or 1,
                // and last_update as a quoted local date-time.
                List<string> values = new List<string>()
                   {
                        item.id.ToString(),
                        item.name.Trim().QuotedStr() ?? "",
                        Convert.ToInt32(item.deleted).ToString(),
                        $"'{item.last_update.ConvertFromUnixTimestampLocal().ToString()}'"
                   };

                // An upsert keyed on stamp, which holds the server id of the producer.
                dBConnection.SQL = $@"UPDATE OR INSERT INTO PRODUCER ({string.Join(",", columnNames)})
                                                           VALUES ({string.Join(",", values)})
                                                MATCHING (stamp)";

                // A failed row discards the whole batch, stops the loop and keeps this Execute
                // error unless a later step replaces it.
                if (!dBConnection.Execute())
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.RollBackTransact();

                    if (!dBConnection.StartTransact())
                    {
                        ErrorNo = dBConnection.ErrorNo;
                        ErrorDescription = dBConnection.ErrorDescription;
                        dBConnection.CloseConnection(122);
                        return;
                    }

                    // Writes STATUS 2 to sync-process row 6 in its own transaction, leaving
                    // LAST_UPDATE as it was.
                    dBConnection.SQL = "UPDATE SYNCPROCESS SET " + string.Format("STATUS = {0} WHERE ID = {1}", 2, 6);

                    if (!dBConnection.Execute())
                    {
                        ErrorNo = dBConnection.ErrorNo;
                        ErrorDescription = dBConnection.ErrorDescription;
                        dBConnection.RollBackTransact();
                        dBConnection.CloseConnection(123);
                        return;
                    }

                    if (!dBConnection.CommitTransact())
                    {
                        ErrorNo = dBConnection.ErrorNo;
                        ErrorDescription = dBConnection.ErrorDescription;
                        dBConnection.RollBackTransact();
                        dBConnection.CloseConnection(124);
                        return;
                    }
                    dBConnection.CloseConnection(125);

                    return;
                }
            }

            // When start_date is below 1, the data is committed without advancing row 6.
            if (start_date < 1)
            {
                if (!dBConnection.CommitTransact())
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.RollBackTransact();
                }
                dBConnection.CloseConnection(128);
                return;
            }

            // Sets STATUS 1 and LAST_UPDATE from start_date on row 6, inside the same transaction
            // as the upserts.
            dBConnection.SQL = "UPDATE SYNCPROCESS SET " + string.Format("STATUS = {0}", 1) + " , LAST_UPDATE = '" + start_date.ConvertFromUnixTimestampLocal() + "'" + string.Format(" WHERE ID = {0}", 6);

            if (!dBConnection.Execute())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.RollBackTransact();
                dBConnection.CloseConnection(126);
                return;
            }

            if (!dBConnection.CommitTransact())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.RollBackTransact();
                dBConnection.CloseConnection(127);
                return;
            }

            dBConnection.CloseConnection(128);
            return;
        }
        #endregion
        
        #region PromoCardProgram
        /// <summary>
        /// Follows the same flow for PROMOCARDPROGRAM, but the sync record is fetched with the
        /// literal 15 and the connection calls take no arguments. SYNCPROCESS rows are matched by
        /// YEAR, SID, CASH_DESK_NO and CID from the fetched record rather than by ID.
        /// </summary>
        private async Task PromoCardProgram()
        {
            ClearErrorInfo();

            var localDbPersistent = new LocalDbPersistent();
            var syncProcesses = localDbPersistent.Get(15);

            if (localDbPersistent.ErrorNo > 0)
            {
                ErrorNo = localDbPersistent.ErrorNo;
                ErrorDescription = localDbPersistent.ErrorDescription;
                return;
            }

            // syncProcesses[0] supplies both the request date and, later, the key of the
            // SYNCPROCESS row to update, so it must exist.
            var lastDate = syncProcesses[0].date;

            var promoCardProgramSyncApi = new PersistentAction<PromoCardProgramSync[]>("PromoCardProgram/PromoCardProgram");
            var promoCardProgramSyncGet = new PromoCardProgramSyncGet() { last_update = lastDate.ConvertToUnixTimestamp() };
            var result = await promoCardProgramSyncApi.Act(promoCardProgramSyncGet);

            if (promoCardProgramSyncApi.ErrorNo > 0)
            {
                ErrorNo = 2001;
                ErrorDescription = $"Грешка при синхронизация от сървърен система: {promoCardProgramSyncApi.ErrorNo} - {promoCardProgramSyncApi.ErrorDescription}";
                return;
            }

            if (!result.NotNullAndHasLength())
            {
                ErrorNo = promoCardProgramSyncApi.ErrorNo;
                ErrorDescription = promoCardProgramSyncApi.ErrorDescription;
                return;
            }

            var dBConnection = new DBConnection();

            if (!dBConnection.OpenConnection())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                return;
            }

            if (!dBConnection.StartTransact())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.CloseConnection();
                return;
            }

            foreach (var item in result)
            {
                // Column names are used exactly as written here. Each one must line up with the
                // value at the same position in the list below.
                var columnNames = new List<string>()
                   {"stamp",
                    "name",
                    "deparment_id",
                    "date_from",
                    "date_to",
                    "emitent_id",
                    "card_type_id",
                    "deleted",
                    "last_update" };


                // date_from and date_to go through ToSQLString, while last_update is converted
                // from Unix time and quoted by hand.
                List<string> values = new List<string>()
                   {
                        item.id.ToString(),
                        item.name.Trim().QuotedStr() ?? "",
                        item.department_id.ToString(),
                        item.date_from.ToSQLString(),
                        item.date_to.ToSQLString(),
                        item.emmitent_id.ToString(),
                        item.card_type_id.ToString(),
                        Convert.ToInt32(item.deleted).ToString(),
                        $"'{item.last_update.ConvertFromUnixTimestampLocal().ToString()}'"
                   };

                // Upsert keyed on stamp. Replaying the same reply updates existing rows instead of
                // adding new ones.
                dBConnection.SQL = $@"UPDATE OR INSERT INTO PROMOCARDPROGRAM ({string.Join(",", columnNames)}) VALUES ({string.Join(",", values)}) MATCHING (stamp)";

                if (!dBConnection.Execute())
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.RollBackTransact();

                    if (!dBConnection.StartTransact())
                    {
                        ErrorNo = dBConnection.ErrorNo;
                        ErrorDescription = dBConnection.ErrorDescription;
                        dBConnection.CloseConnection();
                        return;
                    }

                    // After a failed row, this writes start_date into START_DATE of the row
                    // matched by the four key values of syncProcesses[0]. No STATUS column is set
                    // in this branch.
                    dBConnection.SQL = $@"UPDATE SYNCPROCESS SET START_DATE = {start_date} WHERE YEAR = {syncProcesses[0].year} AND SID = {syncProcesses[0].sid} AND CASH_DESK_NO = {syncProcesses[0].cash_desk_no} AND CID = {syncProcesses[0].cid}";

                    if (!dBConnection.Execute())
                    {
                        ErrorNo = dBConnection.ErrorNo;
                        ErrorDescription = dBConnection.ErrorDescription;
                        dBConnection.RollBackTransact();
                        dBConnection.CloseConnection();
                        return;
                    }

                    if (!dBConnection.CommitTransact())
                    {
                        ErrorNo = dBConnection.ErrorNo;
                        ErrorDescription = dBConnection.ErrorDescription;
                        dBConnection.RollBackTransact();
                        dBConnection.CloseConnection();
                        return;
                    }
                    dBConnection.CloseConnection();

                    return;
                }
            }

            // When start_date is below 1, the upserts commit and the sync row is left untouched.
            if (start_date < 1)
            {
                if (!dBConnection.CommitTransact())
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.RollBackTransact();
                }
                dBConnection.CloseConnection();
                return;
            }
           
            // Stores start_date in two places: unchanged in START_DATE and, converted to local
            // time and quoted, in LAST_UPDATE. This runs in the same transaction as the upserts.
            dBConnection.SQL = $@"UPDATE SYNCPROCESS SET START_DATE = {start_date} , LAST_UPDATE = '{start_date.ConvertFromUnixTimestampLocal()}' WHERE YEAR = {syncProcesses[0].year} AND SID = {syncProcesses[0].sid} AND CASH_DESK_NO = {syncProcesses[0].cash_desk_no} AND CID = {syncProcesses[0].cid}";

            if (!dBConnection.Execute())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.RollBackTransact();
                dBConnection.CloseConnection();
                return;
            }

            // A failed commit is followed by a rollback, which discards the upserted programs
            // together with the sync-row change.
            if (!dBConnection.CommitTransact())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.RollBackTransact();
                dBConnection.CloseConnection();
                return;
            }

            dBConnection.CloseConnection();

            return;
        }

        #endregion
    }

}

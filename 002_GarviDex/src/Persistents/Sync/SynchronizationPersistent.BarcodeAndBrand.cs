/*
 * Pulls barcode and brand changes from the remote API since the last recorded sync and writes them
 * into the local Firebird database, then records the outcome in the local sync-process table. Each
 * sync method reads its last sync date through LocalDbPersistent and sends it as a Unix timestamp.
 * It writes every returned row inside a transaction. On the first failed write it rolls back,
 * marks its process as Failed and stops. GetStartSyncDatetime fills the shared start_date field
 * from the server, and the sync methods read that field after their inserts, so it must succeed
 * first for them to advance the process row. Results are reported through ErrorNo and
 * ErrorDescription, which each method clears on entry.
 */
using FirebirdSql.Data.FirebirdClient;
using GarviDex.Global;
using GarviDex.Connection;
using GarviDex.Models;
using GarviDex.Models.Sync;
using GarviDex.Properties;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GarviDex.Global.Settings;
using GarviDex.Persistents.Api;
using GarviDex.Persistents.DB;

namespace GarviDex.Persistents.Sync
{
    partial class SynchronizationPersistent
    {
        public SynchronizationPersistent()
        {

        }

        public async Task BarcodeSync()
        {
            // Resets the error fields so the caller sees only this run's outcome.
            ClearErrorInfo();

            LocalDbPersistent p = new LocalDbPersistent();

            SyncProcess[] processes = p.Get((long)SyncType.barcode);
            if(p.ErrorNo > 0)
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                return;
            }

            // Uses the date of the first sync-process row for the barcode type, so Get must return
            // at least one row.
            DateTime last_update = processes[0].date;

            PersistentAction<BarcodeSync[]> action = new PersistentAction<BarcodeSync[]>(Request.barcode_sync);

            // The last sync date goes to the API as a Unix timestamp, and the server answers with
            // the barcode rows relative to it.
            BarcodeSyncGet get = new BarcodeSyncGet()
            {
                last_update = UnixTimeStamp.ConvertToUnixTimestamp(last_update),
            };

            BarcodeSync[] syncs = await action.Act(get);
            if(action.ErrorNo > 0)
            {
                // A positive API error is wrapped in the fixed code 2001, with the original number
                // and text placed into the localized must_error format.
                ErrorNo = 2001;
                ErrorDescription = string.Format(GarviDex.Language.must_error, action.ErrorNo, action.ErrorDescription);
                return;
            }

            // With nothing to apply, it returns before opening the database and leaves the
            // sync-process row untouched. The earlier check already passed, so the copied action
            // ErrorNo is zero or below here.
            if (!syncs.NotNullAndHasLength())
            {
                ErrorNo = action.ErrorNo;
                ErrorDescription = action.ErrorDescription;
                return;
            }

            DBConnection c = new DBConnection();
            if (!c.OpenConnection(35))
            {
                ErrorNo = c.ErrorNo;
                ErrorDescription = c.ErrorDescription;
                return;
            }

            // Inserts run inside a transaction so a failing row can roll back everything written
            // since the last commit.
            if (!c.StartTransact())
            {
                ErrorNo = c.ErrorNo;
                ErrorDescription = c.ErrorDescription;
                c.CloseConnection(169);
                return;
            }

            // Counts rows written since the last commit, driving the 1000-row batching below.
            long num = 0;

            foreach (BarcodeSync sync in syncs)
            {
                List<string> fields = new List<string>()
                    {
                        Dbo.id,
                        Dbo.item_id,
                        Dbo.value,
                        Dbo.base_,
                        Dbo.deleted,
                        Dbo.updated_at
                    };

                // Values follow the order of the fields list. Booleans become 0 or 1, and
                // last_update is converted from Unix time to local time and wrapped in quotes. The
                // barcode value is quoted first and then trimmed.
                List<string> values = new List<string>()
                    {
                        sync.id.ToString(),
                        sync.item_id.ToString(),
                        sync.value.QuotedStr().Trim(),
                        Convert.ToInt32(sync.base_).ToString(),
                        Convert.ToInt32(sync.deleted).ToString(),
                        Constants.quote + UnixTimeStamp.ConvertFromUnixTimestampLocal(sync.last_update) + Constants.quote
                    };

                // Each statement is built by concatenation: insert prefix, column list, the values
                // keyword, the value list, then the matching_id suffix.
                c.SQL = Constants.insert_barcode
                             + string.Join(Constants.delimiter, fields)
                             + Constants.values
                             + string.Join(Constants.delimiter, values) + Constants.matching_id;

                // The failed insert's error stays in ErrorNo unless one of the recovery steps
                // below fails and overwrites it.
                if (!c.Execute())
                {
                    ErrorNo = c.ErrorNo;
                    ErrorDescription = c.ErrorDescription;

                    // Rolling back discards only rows since the last commit, so batches already
                    // committed stay in the database.
                    c.RollBackTransact();

                    if (!c.StartTransact())
                    {
                        ErrorNo = c.ErrorNo;
                        ErrorDescription = c.ErrorDescription;
                        c.CloseConnection(170);
                        return;
                    }

                    // A new transaction records the barcode process as Failed, so the failure is
                    // stored even though the rows were rolled back.
                    c.SQL = Constants.update_sync_process + string.Format(Constants.set_status_id, (int)UnsyncType.Failed,
                                                                                  (int)SyncType.barcode);

                    if (!c.Execute())
                    {
                        ErrorNo = c.ErrorNo;
                        ErrorDescription = c.ErrorDescription;
                        c.RollBackTransact();
                        c.CloseConnection(171);
                        return;
                    }

                    if (!c.CommitTransact())
                    {
                        ErrorNo = c.ErrorNo;
                        ErrorDescription = c.ErrorDescription;
                        c.RollBackTransact();
                        c.CloseConnection(172);
                        return;
                    }

                    c.CloseConnection(173);
                    return;
                }

                // num is checked before it is incremented, so the first commit comes after row
                // 1001 (num is 1000 then), and later ones after every further 1000 rows, e.g. rows
                // 1002 to 2001.
                if(num == 1000)
                {
                    if (!c.CommitTransact())
                    {
                        ErrorNo = c.ErrorNo;
                        ErrorDescription = c.ErrorDescription;
                        c.RollBackTransact();
                        c.CloseConnection(183);
                        return;
                    }

                    // The committed connection is closed and replaced by a fresh one, and the
                    // remaining rows go into a new transaction on it.
                    c.CloseConnection();

                    c = null;

                    c = new DBConnection();
                    c.OpenConnection();

                    if (!c.StartTransact())
                    {
                        ErrorNo = c.ErrorNo;
                        ErrorDescription = c.ErrorDescription;
                        c.CloseConnection();
                        return;
                    }

                    num = 0;
                }

                num++;
            }

            // A start_date below 1 means no server start date is known. The rows are still
            // committed, but the sync-process row is neither marked Synced nor given a new start.
            if (start_date < 1)
            {
                if (!c.CommitTransact())
                {
                    ErrorNo = c.ErrorNo;
                    ErrorDescription = c.ErrorDescription;
                    c.RollBackTransact();
                }
                c.CloseConnection();
                return;
            }

            // One statement sets the status to Synced and the next start to start_date in local
            // time, limited to the barcode row. It runs in the same transaction as the last batch,
            // so both commit together.
            c.SQL = Constants.update_sync_process + string.Format(Constants.update_next_start, (int)UnsyncType.Synced)
                         + Constants.set_parse + UnixTimeStamp.ConvertFromUnixTimestampLocal(start_date) + Constants.quote
                         + string.Format(Constants.where_sync_id, (int)SyncType.barcode);

            if (!c.Execute())
            {
                ErrorNo = c.ErrorNo;
                ErrorDescription = c.ErrorDescription;
                c.RollBackTransact();
                c.CloseConnection(174);
                return;
            }

            // If this commit fails, the rollback also drops the final batch of barcode rows along
            // with the status change.
            if (!c.CommitTransact())
            {
                ErrorNo = c.ErrorNo;
                ErrorDescription = c.ErrorDescription;
                c.RollBackTransact();
                c.CloseConnection(175);
                return;
            }

            c.CloseConnection(176);
        }

        /// <summary>
        /// Asks the server for the sync start datetime of this cash server. On success it stores it
        /// in start_date and returns 1. On any failure it returns 0 and leaves start_date
        /// unchanged.
        /// </summary>
        protected async Task<long> GetStartSyncDatetime()
        {
            ClearErrorInfo();

            PersistentAction<StartSyncDatetime> action =
                new PersistentAction<StartSyncDatetime>(Request.start_sync_datetime);

            CashServerOnlyId get = new CashServerOnlyId()
            {
                id = Setting.cash_server_id
            };

            StartSyncDatetime server = new StartSyncDatetime();

            // Unlike the sync methods, this call catches exceptions from the request and maps them
            // to code 3000 with the exception message.
            try
            {
                server = await action.Act(get);
            }
            catch(Exception ex)
            {
                ErrorNo = 3000;
                ErrorDescription = ex.Message;
                return 0;
            }

            // Any non-zero code counts as failure here, whereas the sync methods react only to
            // positive codes.
            if(action.ErrorNo != 0)
            {
                ErrorNo = action.ErrorNo;
                ErrorDescription = action.ErrorDescription;
                return 0;
            }

            // The value is kept in the shared field rather than returned, and BarcodeSync and
            // BrandSync read it once their inserts are done.
            start_date = server.start_date;

            return 1;
        }

        /// <summary>
        /// Follows the same flow as BarcodeSync for the brand type, but writes every row in a
        /// single transaction with no intermediate commits.
        /// </summary>
        public async Task BrandSync()
        {
            ClearErrorInfo();

            LocalDbPersistent p = new LocalDbPersistent();

            SyncProcess[] processes = p.Get((long)SyncType.brand);
            if (p.ErrorNo > 0)
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                return;
            }

            // As in BarcodeSync, this needs at least one brand row from the local sync-process
            // table.
            DateTime last_update = processes[0].date;

            PersistentAction<BrandSync[]> action = new PersistentAction<BrandSync[]>(Request.brand_sync);

            BrandSyncGet get = new BrandSyncGet()
            {
                last_update = UnixTimeStamp.ConvertToUnixTimestamp(last_update),
            };

            BrandSync[] syncs = await action.Act(get);
            if (action.ErrorNo > 0)
            {
                ErrorNo = 2001;
                ErrorDescription = string.Format(GarviDex.Language.must_error, action.ErrorNo, action.ErrorDescription);
                return;
            }

            if (!syncs.NotNullAndHasLength())
            {
                ErrorNo = action.ErrorNo;
                ErrorDescription = action.ErrorDescription;
                return;
            }

            DBConnection c = new DBConnection();
            if (!c.OpenConnection(26))
            {
                ErrorNo = c.ErrorNo;
                ErrorDescription = c.ErrorDescription;
                return;
            }

            if (!c.StartTransact())
            {
                ErrorNo = c.ErrorNo;
                ErrorDescription = c.ErrorDescription;
                c.CloseConnection(97);
                return;
            }

            foreach (BrandSync sync in syncs)
            {
                List<string> fields = new List<string>()
                    {
                        Dbo.id,
                        Dbo.name,
                        Dbo.deleted,
                        Dbo.updated_at
                    };

                // The brand name is trimmed before quoting, so surrounding spaces never reach the
                // stored value.
                List<string> values = new List<string>()
                    {
                        sync.id.ToString(),
                        sync.name.Trim().QuotedStr(),
                        Convert.ToInt32(sync.deleted).ToString(),
                        Constants.quote + UnixTimeStamp.ConvertFromUnixTimestampLocal(sync.last_update) + Constants.quote
                    };

                c.SQL = Constants.insert_brand
                             + string.Join(Constants.delimiter, fields)
                             + Constants.values
                             + string.Join(Constants.delimiter, values) + Constants.matching_id;

                // Because there are no intermediate commits, one failing row rolls back every
                // brand row of this run.
                if (!c.Execute())
                {
                    ErrorNo = c.ErrorNo;
                    ErrorDescription = c.ErrorDescription;

                    c.RollBackTransact();

                    if (!c.StartTransact())
                    {
                        ErrorNo = c.ErrorNo;
                        ErrorDescription = c.ErrorDescription;
                        c.CloseConnection(98);
                        return;
                    }

                    // Marks the brand process as Failed in a fresh transaction so the failure is
                    // stored after the rollback.
                    c.SQL = Constants.update_sync_process + string.Format(Constants.set_status_id, (int)UnsyncType.Failed,
                                                                                  (int)SyncType.brand);

                    if (!c.Execute())
                    {
                        ErrorNo = c.ErrorNo;
                        ErrorDescription = c.ErrorDescription;
                        c.RollBackTransact();
                        c.CloseConnection(99);
                        return;
                    }

                    if (!c.CommitTransact())
                    {
                        ErrorNo = c.ErrorNo;
                        ErrorDescription = c.ErrorDescription;
                        c.RollBackTransact();
                        c.CloseConnection(100);
                        return;
                    }

                    c.CloseConnection(101);
                    return;
                }
            }

            // Without a server start date, the brand rows are committed but the sync-process row
            // keeps its previous status and start.
            if (start_date < 1)
            {
                if (!c.CommitTransact())
                {
                    ErrorNo = c.ErrorNo;
                    ErrorDescription = c.ErrorDescription;
                    c.RollBackTransact();
                }
                c.CloseConnection();
                return;
            }

            // Sets the brand row to Synced with the next start taken from start_date, inside the
            // same transaction as the inserted rows.
            c.SQL = Constants.update_sync_process + string.Format(Constants.update_next_start, (int)UnsyncType.Synced)
                         + Constants.set_parse + UnixTimeStamp.ConvertFromUnixTimestampLocal(start_date) + Constants.quote
                         + string.Format(Constants.where_sync_id, (int)SyncType.brand);

            if (!c.Execute())
            {
                ErrorNo = c.ErrorNo;
                ErrorDescription = c.ErrorDescription;
                c.RollBackTransact();
                c.CloseConnection(102);
                return;
            }

            // A failed commit rolls back the brand rows and the status update together.
            if (!c.CommitTransact())
            {
                ErrorNo = c.ErrorNo;
                ErrorDescription = c.ErrorDescription;
                c.RollBackTransact();
                c.CloseConnection(103);
                return;
            }

            c.CloseConnection(104);
        }
    }
}

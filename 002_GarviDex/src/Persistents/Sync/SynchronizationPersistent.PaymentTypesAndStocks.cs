/*
 * Pulls changed payment-type and price-type records from the cloud API and upserts them into the
 * local Firebird database, with one method per target table. Each method reads its sync_process
 * row through LocalDbPersistent to get the last sync date and sends it as a Unix timestamp to its
 * cloud endpoint. It then opens a connection and one transaction for the whole batch, and turns
 * every record into an "update or insert ... matching (id)" statement built from parallel column
 * and value lists. A failed row rolls back the batch and marks the sync_process row with error
 * code 2. On success, the shared start_date field decides whether the sync_process date is moved
 * forward before the commit.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GarviDex.Persistents.Api;
using GarviDex.Connection;
using FirebirdSql.Data.FirebirdClient;
using System.Data.Common;
using GarviDex.Persistents.DB;
using GarviDex.Models.Sync;
using System.Windows.Forms;
using GarviDex.Forms;

namespace GarviDex.Persistents.Sync
{
    partial class SynchronizationPersistent
    {
        /// <summary>
        /// Works with sync_process row 21, the "sync/paymenttypes" endpoint and the
        /// sprav$paymenttype table, and also downloads an image for each record that has an image
        /// URL.
        /// </summary>
        public async Task Pricetype()
        {
            ClearErrorInfo();

            #region start date
            LocalDbPersistent localDbPersistent = new LocalDbPersistent();
            // Row 21 of sync_process holds the date of the last payment-type sync, and only the
            // first returned element is read.
            SyncProcess[] syncProcesses = localDbPersistent.Get(21);
            if (localDbPersistent.ErrorNo > 0)
            {
                ErrorNo = localDbPersistent.ErrorNo;
                ErrorDescription = localDbPersistent.ErrorDescription;
                return;
            }
            // last_date is the lower bound of the request, so the cloud is asked only for records
            // updated after it.
            var last_date = syncProcesses[0].date;
            #endregion

            #region Update From Cloud
            PersistentAction<PaymentTypeSync[]> cloudDataSync = new PersistentAction<PaymentTypeSync[]>("sync/paymenttypes");

            PaymentTypeSyncGet dataSend = new PaymentTypeSyncGet
            {
                last_update = UnixTimeStamp.ConvertToUnixTimestamp(last_date)
            };

            var dataMore = await cloudDataSync.Act(dataSend);
            if (cloudDataSync.ErrorNo > 0)
            {
                // Cloud or network failures are reported under the fixed code 2001, with the
                // cloud's own code and text placed in the description.
                ErrorNo = 2001;
                ErrorDescription = $@"Ошибка интернет на стороне облака {cloudDataSync.ErrorNo} {cloudDataSync.ErrorDescription}";
                return;
            }
            // This is reached only when the cloud ErrorNo is not positive, so a null or empty
            // response copies a non-error state and returns before the database is opened. The
            // sync date is left unchanged.
            if (!dataMore.NotNullAndHasLength())
            {
                ErrorNo = cloudDataSync.ErrorNo;
                ErrorDescription = cloudDataSync.ErrorDescription;
                return;
            }

            DBConnection dBConnection = new DBConnection();
            if (!dBConnection.OpenConnection(24))
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                return;
            }
            // One transaction covers every upsert plus the final sync_process update, so they are
            // committed together or rolled back together.
            if (!dBConnection.StartTransact())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.CloseConnection(81);
                return;
            }
            foreach (var item in dataMore)
            {
                byte[] bytes = null;
                // The column names must stay in the same order as the value list below, because
                // both lists are joined by position into the statement.
                List<string> text = new List<string>()
                {
                    "id",
                    "name",
                    "is_cash",
                    "shortkey",
                    "kkm_code",
                    "enabled",
                    "deleted",
                    "last_update",
                    "image_url",
                    "image_bytes"
                };
                // Both image columns default to the SQL literal NULL. A non-blank URL is stored as
                // a quoted literal with its apostrophes doubled, and its content is downloaded so
                // it can be bound as a parameter.
                string imgurl = "NULL";
                string imgbt = "NULL";
                if (!string.IsNullOrWhiteSpace(item.image_url))
                {
                    imgurl = $@"'{item.image_url.Replace("'", "''")}'";
                    imgbt = "@image_bytes";
                    byte[] imgdn = Global.FileDownload.Get(item.image_url);
                    if (imgdn != null)
                    {
                        bytes = imgdn;
                    }
                    // If the download gave null or no bytes, image_bytes falls back to NULL, so
                    // the statement never refers to @image_bytes without a bound parameter.
                    if (!bytes.NotNullAndHasLength())
                    {
                        imgbt = "NULL";
                    }
                }
                // The values are spliced into the SQL text. The name is trimmed and quoted, flags
                // become integers through Convert.ToInt32, and last_update is converted from Unix
                // seconds to a quoted local date-time.
                List<string> value = new List<string>()
                {
                    $"{item.id}",
                    $"{item.name.Trim().QuotedStr()??""}",
                    $"{Convert.ToInt32(item.is_cash)}",
                    $"{item.shortkey}",
                    $"{item.kkm_code}",
                    $"{Convert.ToInt32(item.enabled)}",
                    $"{Convert.ToInt32(item.deleted)}",
                    $"'{UnixTimeStamp.ConvertFromUnixTimestampLocal(item.last_update)}'",
                    $"{imgurl}",
                    $"{imgbt}"
                };
                // Firebird's update or insert with matching (id) updates the row with that id if
                // it exists and inserts it otherwise, so a record received twice overwrites itself
                // and does not create a duplicate.
                dBConnection.SQL = $@"update or insert into sprav$paymenttype
                        (
                            {string.Join(",", text)}
                        )
                        values
                        (
                            {string.Join(",", value)}
                        )
                        matching
                        (
                            id
                        );";
                // The image bytes are passed as a binary FbParameter and not written inline,
                // because raw bytes cannot be put into the SQL text.
                if (bytes.NotNullAndHasLength())
                {
                    FbParameter fb = new FbParameter("@image_bytes", FbDbType.Binary)
                    {
                        SourceColumn = "image_bytes",
                        Value = bytes
                    };
                    if (!dBConnection.ExecuteWithParameters(fb))
                    {
                        ErrorNo = dBConnection.ErrorNo;
                        ErrorDescription = dBConnection.ErrorDescription;
                        // The rollback discards every row already upserted in this batch, not only
                        // the failing one.
                        dBConnection.RollBackTransact();
                        SetErrorToSyncProccess(dBConnection, 21);
                        return;
                    }
                }
                else
                {
                    if (!dBConnection.Execute())
                    {
                        ErrorNo = dBConnection.ErrorNo;
                        ErrorDescription = dBConnection.ErrorDescription;
                        // After the rollback, a new transaction is started only to record the
                        // failure. Row 21 gets error_code 2 and its date is not touched, so the
                        // next run asks for the same range again.
                        dBConnection.RollBackTransact();
                        if (!dBConnection.StartTransact())
                        {
                            ErrorNo = dBConnection.ErrorNo;
                            ErrorDescription = dBConnection.ErrorDescription;
                            dBConnection.CloseConnection(82);
                            return;
                        }
                        dBConnection.SQL = $@"update sync_process set error_code = {2}, error_description = '{0}' where id = {21}";
                        if (!dBConnection.Execute())
                        {
                            ErrorNo = dBConnection.ErrorNo;
                            ErrorDescription = dBConnection.ErrorDescription;
                            dBConnection.RollBackTransact();
                            dBConnection.CloseConnection(83);
                            return;
                        }
                        if (!dBConnection.CommitTransact())
                        {
                            ErrorNo = dBConnection.ErrorNo;
                            ErrorDescription = dBConnection.ErrorDescription;
                            dBConnection.RollBackTransact();
                            dBConnection.CloseConnection(84);
                            return;
                        }
                        dBConnection.CloseConnection(85);
                        return;
                    }
                }
            }

            // start_date is shared class state set outside these methods. When it is at least 1,
            // success code 1, a completion message and start_date as local time are written to row
            // 21 in the same transaction as the upserts, and the next run starts from that date.
            if (start_date >= 1)
            {
                dBConnection.SQL = $"update sync_process set error_code = {1}, error_description = 'Синхронизация выполнена', date = '{UnixTimeStamp.ConvertFromUnixTimestampLocal(start_date)}' where id = {21}";
                if (!dBConnection.Execute())
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.RollBackTransact();
                    dBConnection.CloseConnection(86);
                    return;
                }
                if (!dBConnection.CommitTransact())
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.RollBackTransact();
                    dBConnection.CloseConnection(87);
                    return;
                }
                dBConnection.CloseConnection(88);
            }
            else
            {
                // Without a usable start_date the upserts are still committed, but row 21 keeps
                // its old date, so the next run requests the same interval again.
                if (!dBConnection.CommitTransact())
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    // When the commit fails, the error stays set for the caller after the
                    // rollback, and the connection is closed in either case.
                    dBConnection.RollBackTransact();
                }
                dBConnection.CloseConnection(88);
            }

            #endregion
        }

        /// <summary>
        /// Follows the same flow as Pricetype, but for sync_process row 24, the "sync/stocks"
        /// endpoint and the sprav$pricetype table, with no image handling.
        /// </summary>
        public async Task Stock()
        {
            ClearErrorInfo();

            #region start date
            LocalDbPersistent localDbPersistent = new LocalDbPersistent();
            // Row 24 holds the last sync date for this table, and only the first returned element
            // is read.
            SyncProcess[] syncProcesses = localDbPersistent.Get(24);
            if (localDbPersistent.ErrorNo > 0)
            {
                ErrorNo = localDbPersistent.ErrorNo;
                ErrorDescription = localDbPersistent.ErrorDescription;
                return;
            }
            var last_date = syncProcesses[0].date;
            #endregion

            #region Update From Cloud
            PersistentAction<OperatingCashSync[]> cloudDataSync = new PersistentAction<OperatingCashSync[]>("sync/stocks");

            // Unlike the payment-type request, this one also sends cash_server_id from the global
            // settings along with the last-update timestamp.
            OperatingCashSyncGet dataSend = new OperatingCashSyncGet
            {
                cash_server_id = Global.Settings.Setting.cash_server_id,
                last_update = UnixTimeStamp.ConvertToUnixTimestamp(last_date)
            };

            var dataMore = await cloudDataSync.Act(dataSend);
            if (cloudDataSync.ErrorNo > 0)
            {
                // The same fixed code 2001 marks cloud-side failures here, with the cloud's own
                // code and text in the description.
                ErrorNo = 2001;
                ErrorDescription = $@"Ошибка интернет на стороне облака {cloudDataSync.ErrorNo} {cloudDataSync.ErrorDescription}";
                return;
            }
            // As in Pricetype, an empty response returns with a non-positive ErrorNo and opens no
            // connection.
            if (!dataMore.NotNullAndHasLength())
            {
                ErrorNo = cloudDataSync.ErrorNo;
                ErrorDescription = cloudDataSync.ErrorDescription;
                return;
            }

            DBConnection dBConnection = new DBConnection();
            if (!dBConnection.OpenConnection(23))
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                return;
            }
            // One transaction holds all upserts of this batch and the closing sync_process update.
            if (!dBConnection.StartTransact())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.CloseConnection(73);
                return;
            }
            foreach (var item in dataMore)
            {
                // The column list and the value list are joined by position, so both must keep the
                // same order and length.
                List<string> setcolum = new List<string>()
                {
                    "id",
                    "key",
                    "price_type_id",
                    "stock_id",
                    "deleted",
                    "last_update"
                };
                // key is checked for null before it is trimmed and quoted, deleted becomes an
                // integer, and last_update is turned from Unix seconds into a quoted local
                // date-time.
                List<string> setvalue = new List<string>()
                {
                    $"{item.id}",
                    $"{item.key?.Trim().QuotedStr()??""}",
                    $"{item.price_type_id}",
                    $"{item.stock_id}",
                    $"{Convert.ToInt32(item.deleted)}",
                    $"'{UnixTimeStamp.ConvertFromUnixTimestampLocal(item.last_update)}'"
                };
                // Rows are matched on id, so an existing price-type row is overwritten and a new
                // one is inserted.
                dBConnection.SQL = $@"update or insert into sprav$pricetype
                        (
                            {string.Join(",", setcolum)}
                        )
                        values
                        (
                            {string.Join(",", setvalue)}
                        )
                        matching
                        (
                            id
                        );";
                if (!dBConnection.Execute())
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    // The rollback drops the whole batch. A separate transaction then sets
                    // error_code 2 on row 24 and keeps its date, so the same range is fetched
                    // again on the next run.
                    dBConnection.RollBackTransact();
                    if (!dBConnection.StartTransact())
                    {
                        ErrorNo = dBConnection.ErrorNo;
                        ErrorDescription = dBConnection.ErrorDescription;
                        dBConnection.CloseConnection(74);
                        return;
                    }
                    dBConnection.SQL = $"update sync_process set error_code = {2}, error_description = '{0}' where id = {24}";
                    if (!dBConnection.Execute())
                    {
                        ErrorNo = dBConnection.ErrorNo;
                        ErrorDescription = dBConnection.ErrorDescription;
                        dBConnection.RollBackTransact();
                        dBConnection.CloseConnection(75);
                        return;
                    }
                    if (!dBConnection.CommitTransact())
                    {
                        ErrorNo = dBConnection.ErrorNo;
                        ErrorDescription = dBConnection.ErrorDescription;
                        dBConnection.RollBackTransact();
                        dBConnection.CloseConnection(76);
                        return;
                    }
                    dBConnection.CloseConnection(77);
                    return;
                }
            }

            // When the shared start_date is at least 1, row 24 gets success code 1 and start_date
            // as its new date before the single commit.
            if (start_date >= 1)
            {
                dBConnection.SQL = $"update sync_process set error_code = {1}, error_description = 'Синхронизация выполнена', date = '{UnixTimeStamp.ConvertFromUnixTimestampLocal(start_date)}' where id = {24}";
                if (!dBConnection.Execute())
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.RollBackTransact();
                    dBConnection.CloseConnection(78);
                    return;
                }
                if (!dBConnection.CommitTransact())
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.RollBackTransact();
                    dBConnection.CloseConnection(79);
                    return;
                }
                dBConnection.CloseConnection(80);
            }
            else
            {
                // Without a start_date the upserts are committed but row 24's date stays as it
                // was, and a failed commit leaves the error set after the rollback.
                if (!dBConnection.CommitTransact())
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.RollBackTransact();
                }
                dBConnection.CloseConnection(80);
            }

            #endregion
        }
    }
}

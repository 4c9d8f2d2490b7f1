/*
 * Pulls retail customers and retail customer groups that changed since the last recorded sync from
 * the web API and upserts them into the local Firebird tables TSYS$RET_CUSTOMER and
 * TSYS$RET_CUSTOMER_GRP. Both methods follow the same path: read the stored sync date through
 * LocalDbPersistent, send it to the API as a Unix timestamp, then write every returned row inside
 * one transaction. Errors are reported through the shared ErrorNo and ErrorDescription fields
 * rather than exceptions, and each method clears them first. The class-level start_date decides
 * whether the TSYS$SYNC_PROCESS row for the table is advanced in the same transaction as the data:
 * PKEY 16 for customers, 15 for groups.
 */
using FirebirdSql.Data.FirebirdClient;
using Newtonsoft.Json;
using GarviDex.Connection;
using GarviDex.Forms;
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
        /// <summary>
        /// Returns without touching the database when the API fails or returns no rows. On success,
        /// the customer rows and the sync-row update commit together, so any failure after the
        /// transaction starts leaves the stored sync dates unchanged.
        /// </summary>
        async public Task LoadClients()
        {
            ClearErrorInfo();

            LocalDbPersistent LPers = new LocalDbPersistent();
            // The first element's date becomes the lower bound for the API query, so Get is
            // expected to return at least one record. An ErrorNo above zero from LocalDbPersistent
            // is copied into this object and stops the run.
            SyncProcess[] syncProcess = LPers.Get((int)SyncTable.ctlg_RetailCustomer);
            if (LPers.ErrorNo > 0)
            {
                ErrorNo = LPers.ErrorNo;
                ErrorDescription = LPers.ErrorDescription;
                return;
            }
            DateTime lastUpdateDate = syncProcess[0].date;

            PersistentAction<RetailCustomerSync[]> action = new PersistentAction<RetailCustomerSync[]>(Config.HttpRetailCustomerSyncGet);

            RetailCustomerSyncGet modelIn = new RetailCustomerSyncGet()
            {
                last_update = UnixTimeStamp.ConvertToUnixTimestamp(lastUpdateDate)
            };

            RetailCustomerSync[] array = await action.Act(modelIn);

            if (action.ErrorNo > 0)
            {
                // Every API failure is folded into code 2001, with the API's own code and text
                // kept in the description. For example, API error 404 with text "Not Found" gives
                // "WEB API:[404]Not Found".
                ErrorNo = 2001;
                ErrorDescription = string.Format(@"WEB API:[{0}]{1}", action.ErrorNo, action.ErrorDescription);
                return;
            }
            // A null or empty result means nothing changed, so no connection is opened and the
            // sync row is not updated.
            if (array.NotNullAndHasLength() == false)
            {
                return;
            }

            DBConnection dBConnection = new DBConnection();
            if (dBConnection.OpenConnection(38) == false)
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                return;
            }
            // All upserts and the later sync-row update share this single transaction.
            if (dBConnection.StartTransact() == false)
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.CloseConnection(193);
                return;
            }
            foreach (RetailCustomerSync it in array)
            {
                // Column names and values are paired by position. Adding a column means adding its
                // value at the same index in updateCols.
                List<string> targetCols = new List<string>
                {
                    "ID", "GROUP_ID", "SEX",
                    "DATE_OF_BIRTH", "MAIN_PHONE", "FULL_NAME", "PHONES",
                    "DELETED_MARK", "DELETED",

                    "LAST_UPDATE"
                };
                // Values are spliced into the SQL text. Numbers go in as-is, flags become 0 or 1
                // through Convert.ToInt32, and text is trimmed and wrapped by QuotedStr. A null
                // text field becomes the SQL literal NULL, so sex true, deleted false and a null
                // phones field yield 1, 0 and NULL.
                List<string> updateCols = new List<string>
                {
                    it.id.ToString(),
                    it.group_id.ToString(),
                    Convert.ToInt32(it.sex).ToString(),
                    it.date_of_birth?.Trim().QuotedStr() ?? "NULL" ?? "",
                    it.main_phone?.Trim().QuotedStr() ?? "NULL" ?? "",
                    it.full_name?.Trim().QuotedStr() ?? "NULL" ?? "",
                    it.phones?.Trim().QuotedStr() ?? "NULL" ?? "",
                    Convert.ToInt32(it.deleted_mark).ToString(),
                    Convert.ToInt32(it.deleted).ToString(),

                    "'" + UnixTimeStamp.ConvertFromUnixTimestampLocal(it.last_update).ToString() + "'"
                };
                // UPDATE OR INSERT ... MATCHING (ID) updates the row with the same ID or inserts a
                // new one. A record received twice therefore ends as a single row holding the
                // later values.
                dBConnection.SQL = @"UPDATE OR INSERT INTO TSYS$RET_CUSTOMER (" + string.Join(",", targetCols) + @") 
                                                VALUES (" + string.Join(",", updateCols) + @") 
                                            MATCHING (ID)";
                if (dBConnection.Execute() == false)
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    // Rolling back discards every row already upserted in this run, not just the
                    // failing one. A fresh transaction is then opened only to record the error.
                    dBConnection.RollBackTransact();
                    if (dBConnection.StartTransact() == false)
                    {
                        ErrorNo = dBConnection.ErrorNo;
                        ErrorDescription = dBConnection.ErrorDescription;
                        dBConnection.CloseConnection(194);
                        return;
                    }
                    // The format arguments are taken by index: {1} is 16 (PKEY) and {0} is 2
                    // (ERR_CODE), giving VALUES (16, 2, '255'). Only the error columns change, and
                    // the row's dates keep their earlier values.
                    dBConnection.SQL = @"UPDATE OR INSERT INTO TSYS$SYNC_PROCESS (PKEY, ERR_CODE, ERR_DESC) 
                                                  " + string.Format(@"VALUES ({1}, {0}, '255') MATCHING(PKEY)", 2, 16);
                    if (dBConnection.Execute() == false)
                    {
                        ErrorNo = dBConnection.ErrorNo;
                        ErrorDescription = dBConnection.ErrorDescription;
                        dBConnection.RollBackTransact();
                        dBConnection.CloseConnection(195);
                        return;
                    }
                    // After the error row commits, the method returns with ErrorNo still holding
                    // the failed upsert's code, unless one of these later steps overwrote it.
                    if (dBConnection.CommitTransact() == false)
                    {
                        ErrorNo = dBConnection.ErrorNo;
                        ErrorDescription = dBConnection.ErrorDescription;
                        dBConnection.RollBackTransact();
                        dBConnection.CloseConnection(196);
                        return;
                    }
                    dBConnection.CloseConnection(197);
                    return;
                }
            }
            // start_date is a field shared across the partial class and is read here, so it must
            // be set before this method runs. When it is below 1, the customer data is committed
            // but the sync row is left unchanged.
            if (start_date < 1)
            {
                if (dBConnection.CommitTransact() == false)
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.RollBackTransact();
                    dBConnection.CloseConnection(199);
                    return;
                }
                dBConnection.CloseConnection(200);
                return;
            }
            // Columns map by position. START_DATE gets '1', LAST_READ gets start_date converted
            // from Unix time to local time, and LAST_UPDATE gets the server's CURRENT_TIMESTAMP.
            // ERR_CODE 0 with an empty ERR_DESC clears any earlier error recorded for PKEY 16.
            dBConnection.SQL = @"UPDATE OR INSERT INTO TSYS$SYNC_PROCESS (START_DATE, LAST_READ, LAST_UPDATE, ERR_CODE, ERR_DESC, PKEY) 
                                              VALUES (" + string.Format(@"'{0}'", 1) + @", '" + UnixTimeStamp.ConvertFromUnixTimestampLocal(start_date) +
                                             @"', CURRENT_TIMESTAMP, 0, '', " + string.Format(@"{0}) MATCHING(PKEY)", 16);
            if (dBConnection.Execute() == false)
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.RollBackTransact();
                dBConnection.CloseConnection(198);
                return;
            }
            // This commit makes the customer rows and the new sync row visible together.
            if (dBConnection.CommitTransact() == false)
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.RollBackTransact();
                dBConnection.CloseConnection(199);
                return;
            }
            dBConnection.CloseConnection(200);
        }

        /// <summary>
        /// Same flow as LoadClients, applied to customer groups, using sync table
        /// ctlg_RetailCustomerGroup and sync row PKEY 15.
        /// </summary>
        async public Task LoadClientsGroup()
        {
            ClearErrorInfo();

            LocalDbPersistent LPers = new LocalDbPersistent();
            SyncProcess[] syncProcess = LPers.Get((int)SyncTable.ctlg_RetailCustomerGroup);
            if (LPers.ErrorNo > 0)
            {
                ErrorNo = LPers.ErrorNo;
                ErrorDescription = LPers.ErrorDescription;
                return;
            }
            DateTime lastUpdateDate = syncProcess[0].date;

            PersistentAction<RetailCustomerGroupSync[]> action = new PersistentAction<RetailCustomerGroupSync[]>(Config.HttpRetailCustomerGroupSyncGet);

            RetailCustomerGroupSyncGet modelIn = new RetailCustomerGroupSyncGet()
            {
                last_update = UnixTimeStamp.ConvertToUnixTimestamp(lastUpdateDate)
            };

            RetailCustomerGroupSync[] array = await action.Act(modelIn);

            if (action.ErrorNo > 0)
            {
                ErrorNo = 2001;
                ErrorDescription = string.Format(@"WEB API:[{0}]{1}", action.ErrorNo, action.ErrorDescription);
                return;
            }
            if (array.NotNullAndHasLength() == false)
            {
                return;
            }

            DBConnection dBConnection = new DBConnection();
            if (dBConnection.OpenConnection(37) == false)
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                return;
            }
            if (dBConnection.StartTransact() == false)
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.CloseConnection(185);
                return;
            }
            // Each group is written with its own statement. The first statement that fails ends
            // the loop through the error branch below.
            foreach (RetailCustomerGroupSync it in array)
            {
                List<string> targetCols = new List<string>
                {
                    "ID", "PARENT_ID", "NAME",
                    "DELETED",

                    "LAST_UPDATE"
                };
                // name must not be null here, because Trim is called on it directly. The customer
                // text fields, by contrast, fall back to NULL.
                List<string> updateCols = new List<string>
                {
                    it.id.ToString(),
                    it.parent_id.ToString(),
                    it.name.Trim().QuotedStr() ?? "",
                    Convert.ToInt32(it.deleted).ToString(),
                    "'" + UnixTimeStamp.ConvertFromUnixTimestampLocal(it.last_update).ToString() + "'"
                };
                dBConnection.SQL = @"UPDATE OR INSERT INTO TSYS$RET_CUSTOMER_GRP (" + string.Join(",", targetCols) + @") 
                                                VALUES (" + string.Join(",", updateCols) + @") 
                                            MATCHING (ID)";
                if (dBConnection.Execute() == false)
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    // As in LoadClients, this rollback drops every group already written in this
                    // run before the error is recorded.
                    dBConnection.RollBackTransact();
                    if (dBConnection.StartTransact() == false)
                    {
                        ErrorNo = dBConnection.ErrorNo;
                        ErrorDescription = dBConnection.ErrorDescription;
                        dBConnection.CloseConnection(186);
                        return;
                    }
                    // Resolves to VALUES (15, 2, '255'): {1} supplies the PKEY and {0} the error
                    // code.
                    dBConnection.SQL = @"UPDATE OR INSERT INTO TSYS$SYNC_PROCESS (PKEY, ERR_CODE, ERR_DESC) 
                                                  " + string.Format(@"VALUES ({1}, {0}, '255') MATCHING(PKEY)", 2, 15);
                    if (dBConnection.Execute() == false)
                    {
                        ErrorNo = dBConnection.ErrorNo;
                        ErrorDescription = dBConnection.ErrorDescription;
                        dBConnection.RollBackTransact();
                        dBConnection.CloseConnection(187);
                        return;
                    }
                    if (dBConnection.CommitTransact() == false)
                    {
                        ErrorNo = dBConnection.ErrorNo;
                        ErrorDescription = dBConnection.ErrorDescription;
                        dBConnection.RollBackTransact();
                        dBConnection.CloseConnection(188);
                        return;
                    }
                    dBConnection.CloseConnection(189);
                    return;
                }
            }
            // With start_date below 1, the groups commit and the sync row keeps its earlier dates.
            if (start_date < 1)
            {
                if (dBConnection.CommitTransact() == false)
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.RollBackTransact();
                    dBConnection.CloseConnection(191);
                    return;
                }
                dBConnection.CloseConnection(192);
                return;
            }
            // Same column mapping as the customer sync-row update, keyed to PKEY 15.
            dBConnection.SQL = @"UPDATE OR INSERT INTO TSYS$SYNC_PROCESS (START_DATE, LAST_READ, LAST_UPDATE, ERR_CODE, ERR_DESC, PKEY) 
                                              VALUES (" + string.Format(@"'{0}'", 1) + @", '" + UnixTimeStamp.ConvertFromUnixTimestampLocal(start_date)
                                                  + @"', CURRENT_TIMESTAMP, 0, '', " + string.Format(@"{0}) MATCHING(PKEY)", 15);
            if (dBConnection.Execute() == false)
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.RollBackTransact();
                dBConnection.CloseConnection(190);
                return;
            }
            if (dBConnection.CommitTransact() == false)
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.RollBackTransact();
                dBConnection.CloseConnection(191);
                return;
            }
            dBConnection.CloseConnection(192);
        }
    }
}

/*
 * Pulls changed users and user permissions from the sync server and stores them in the local
 * database with SQLite upserts. Each of the two async methods reads its last sync date through
 * LocalDbPersistent and sends it as a Unix timestamp. It then writes every returned row inside one
 * transaction, or one per 10,000 rows for permissions. When start_date is at least 1, it records
 * the new sync dates in sync_SyncProcess within the same transaction. Failures never throw to the
 * caller; they set ErrorNo and ErrorDescription, close the connection and return early, so callers
 * must check ErrorNo after awaiting.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using GarviDex.Connection;
using GarviDex.Persistents.Api;
using GarviDex.Models.Sync;
using GarviDex.Persistents.DB;
using System.Threading.Tasks;

namespace GarviDex.Persistents.Sync
{
    #region RECEIVERS
    #region RECEIVERS - ENUMS
    internal partial class SynchronizationPersistent
    {
        #region Enums
        #region | SyncTable |
        /// <summary>
        /// Table identifiers for sync bookkeeping; the numeric values matter, not the order,
        /// because they are cast to int for LocalDbPersistent.Get and appear as literal syncType_id
        /// values (22 for rbac_User, 23 for rbac_UserPermission) further down, so renumbering
        /// breaks those lookups.
        /// </summary>
        private enum SyncTable
        {
            document_Session = 1,
            ctlg_Color = 2,
            ctlg_Brand = 3,
            ctlg_Department = 4,
            ctlg_SizeChart = 5,
            ctlg_Producer = 6,
            ctlg_Country = 7,
            ctlg_Unit = 8,
            ctlg_TaxVat = 9,
            ctlg_ItemGroup = 11,
            ctlg_Item = 12,
            ctlg_Barcode = 10,
            ctlg_PriceType = 13,
            ctlg_Currency = 37,
            ctlg_ItemPrice = 14,
            ctlg_ItemCurrentQuantity = 38,
            ctlg_ItemLastCost = 39,
            ctlg_RetailCustomerGroup = 15,
            ctlg_RetailCustomer = 16,
            ctlg_RetailCardGroup = 17,
            ctlg_RetailCard = 18,
            ctlg_RetailReturnReason = 19,
            docs_DocSale = 20,
            ctlg_PaymentType = 21,
            rbac_User = 22,
            rbac_UserPermission = 23,
            ctlg_OperatingCash = 24,
            lang_Translation = 25,
            lang_Language = 26,
            sys_SettingConfiguration = 31,
            promo_card_Program = 32,
            promo_card_Setting = 33,
            promo_Program_Stock = 34,
            ctlg_ItemImage = 35,
            sys_FirmSettings = 36,
            cash_session = 27,
            doc_sale = 28,
            stock_operation = 29,
            doc_payment = 30
        }

        /// <summary>
        /// Status codes for a sync step, numbered from 1.
        /// </summary>
        private enum SyncStatus
        {
            success = 1,
            error = 2,
            waiting = 3
        }
        #endregion
        #endregion

        #region Observer
        /// <summary>
        /// Callback signature for handing progress text to an observer.
        /// </summary>
        public delegate void OnMessageContainer(string message);
        #endregion
        #region Observer
        /// <summary>
        /// Callback signature for reporting an error number together with its description.
        /// </summary>
        public delegate void OnErrorContainer(Int32 ErrorNo, string ErrorDescription);
        #endregion
        #region Observer
        /// <summary>
        /// Callback signature for signalling that a run has ended.
        /// </summary>
        public delegate void OnFinishContainer();
        #endregion

        #region Functions

        #region ### TO SERVER ###

        #region user
        /// <summary>
        /// Downloads users changed since the stored rbac_User sync date and upserts them into
        /// rbac_User in a single transaction, so either all rows land or none do.
        /// </summary>
        public async Task workUsers()
        {
            //##################################
            ClearErrorInfo();
            // Error info from the local lookup is copied through unchanged, and the method stops
            // before any network call.
            LocalDbPersistent localDbPersistent = new LocalDbPersistent();
            var syncProcessesUsers = localDbPersistent.Get((int)SyncTable.rbac_User);
            if (localDbPersistent.ErrorNo > 0) { ErrorNo = localDbPersistent.ErrorNo; ErrorDescription = localDbPersistent.ErrorDescription; return; }

            // Relies on Get returning at least one record whenever it reports no error; an empty
            // result would throw here.
            DateTime lastUpdateUsers = syncProcessesUsers[0].date;
            PersistentAction<UserSync[]> userSyncPersistent = new PersistentAction<UserSync[]>(Constants.servAddr + "/sync/get-users");
            // The stored local DateTime is sent as a Unix timestamp in last_update.
            var userSyncGet = new UserSyncGet { last_update = UnixTimeStamp.ConvertToUnixTimestamp(lastUpdateUsers) };
            UserSync[] userSyncs = await userSyncPersistent.Act(userSyncGet);
            // Any positive API error is reported as ErrorNo 2001, with the API's own number and
            // text kept inside the description, for example "API_ERROR: 5(timeout)".
            if (userSyncPersistent.ErrorNo > 0) { ErrorNo = 2001; ErrorDescription = $"API_ERROR: {userSyncPersistent.ErrorNo}({userSyncPersistent.ErrorDescription})"; return; }

            // A null or empty array ends the run without opening the database; the copied ErrorNo
            // is not positive here, because positive values already returned above, so an empty
            // answer is not reported as an error and the sync dates stay unchanged.
            if (!ArrayOpr.NotNullAndHasLength(userSyncs))
            { ErrorNo = userSyncPersistent.ErrorNo; ErrorDescription = userSyncPersistent.ErrorDescription; return; }

            // The transaction starts before the loop so the user rows and the sync-date rows
            // further down commit together; the date only advances if the data is stored.
            DBConnection dBConnection = new DBConnection();
            if (!dBConnection.OpenConnection(20)) { ErrorNo = dBConnection.ErrorNo; ErrorDescription = dBConnection.ErrorDescription; return; }
            if (!dBConnection.StartTransact()) {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.CloseConnection(49);
                return;
            }

            foreach (var userSync in userSyncs)
            {
                // Column names must stay in the same order as the values list below, because both
                // are joined position by position into one INSERT.
                List<String> keys = new List<String>
                {
                    "id", "name", "login", "password", "can_authorize",
                    "active", "language_code", "deleted", "last_update"
                };
                // Text fields are trimmed, and null becomes an empty quoted string; flags go
                // through Convert.ToInt32, so a true bool is stored as 1; last_update is converted
                // from Unix time to local time and single-quoted.
                List<String> values = new List<String>
                {
                    userSync.id.ToString(),
                    $"{((userSync.name?.Trim() ?? "").QuotedStr("'"))}",
                    $"{(String.IsNullOrWhiteSpace(userSync.login) ? "".QuotedStr("'") : userSync.login.Trim().QuotedStr("'")) ?? ""}",
                    $"{((userSync.password?.Trim() ?? "").QuotedStr("'"))}",
                    $"{Convert.ToInt32(userSync.can_authorize)}",
                    $"{Convert.ToInt32(userSync.active)}",
                    $"{((userSync.language_code?.Trim() ?? "").QuotedStr("'"))}",
                    $"{Convert.ToInt32(userSync.deleted)}",
                    $"'{UnixTimeStamp.ConvertFromUnixTimestampLocal(userSync.last_update).ToString()}'",
                };
                // INSERT OR REPLACE makes the statement an upsert: a row whose key conflicts is
                // replaced, so receiving the same user again is harmless.
                dBConnection.SQL = "INSERT OR REPLACE INTO "
                    + $" rbac_User ( {string.Join(", ", keys)} ) VALUES "
                    + $" ( {string.Join(", ", values)} );";
                // On the first failed row, the whole batch is rolled back and nothing after it is
                // written; ErrorNo keeps this insert's error unless a recovery step below fails
                // and overwrites it.
                if (!dBConnection.Execute()) {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.RollBackTransact();

                    // A fresh transaction writes one sync_SyncProcess row on its own, so that row
                    // survives even though the user batch was discarded.
                    if (!dBConnection.StartTransact()) {
                        ErrorNo = dBConnection.ErrorNo;
                        ErrorDescription = dBConnection.ErrorDescription;
                        dBConnection.CloseConnection(50);
                        return;
                    }
                    dBConnection.SQL = $@"INSERT OR REPLACE INTO sync_SyncProcess (syncType_id, date) VALUES ({2}, {22});";
                    if (!dBConnection.Execute()) {
                        ErrorNo = dBConnection.ErrorNo;
                        ErrorDescription = dBConnection.ErrorDescription;
                        dBConnection.RollBackTransact();
                        dBConnection.CloseConnection(51);
                        return;
                    }
                    if (!dBConnection.CommitTransact()) {
                        ErrorNo = dBConnection.ErrorNo;
                        ErrorDescription = dBConnection.ErrorDescription;
                        dBConnection.RollBackTransact();
                        dBConnection.CloseConnection(52);
                        return;
                    }
                    dBConnection.CloseConnection(53);
                    return;
                }
            }

            // start_date is read, not set, here; at 1 or more it is saved as syncType 1, and the
            // rbac_User entry (22) gets the current local time from SQLite's datetime('now',
            // 'localtime').
            if (start_date >= 1) {
                dBConnection.SQL = $@"INSERT OR REPLACE INTO sync_SyncProcess (syncType_id, date) VALUES ({1}, '{UnixTimeStamp.ConvertFromUnixTimestampLocal(start_date)}');"
                                 + $@"INSERT OR REPLACE INTO sync_SyncProcess (syncType_id, date) VALUES ({22}, datetime('now', 'localtime'));";
                if (!dBConnection.Execute()) {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.RollBackTransact();
                    dBConnection.CloseConnection(54);
                    return;
                }
                if (!dBConnection.CommitTransact()) {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.RollBackTransact();
                    dBConnection.CloseConnection(55);
                    return;
                }
                dBConnection.CloseConnection(56);
            }
            else {
                // Without start_date, only the user rows are committed, so the next run asks the
                // server again from the old date.
                if (!dBConnection.CommitTransact()) {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.RollBackTransact();
                }
                dBConnection.CloseConnection(56);
            }
        }
        #endregion

        #region user - permission
        /// <summary>
        /// Works the same way as workUsers for rbac_UserPermission, but commits every 10,000 rows
        /// and opens a new connection for the next batch.
        /// </summary>
        public async Task workUserPermissions()
        {
            //##################################
            ClearErrorInfo();
            LocalDbPersistent localDbPersistent = new LocalDbPersistent();
            var syncProcessesUserPermissions = localDbPersistent.Get((int)SyncTable.rbac_UserPermission);
            if (localDbPersistent.ErrorNo > 0) { ErrorNo = localDbPersistent.ErrorNo; ErrorDescription = localDbPersistent.ErrorDescription; return; }

            // Same precondition as for users: at least one sync record must come back when no
            // error is reported.
            DateTime lastUpdateUserPermissions = syncProcessesUserPermissions[0].date;
            PersistentAction<UserPermissionSync[]> userPermissionSyncPersistent = new PersistentAction<UserPermissionSync[]>(Constants.servAddr + "/sync/get-user_permissions");
            var userPermissionSyncGet = new UserPermissionSyncGet { last_update = UnixTimeStamp.ConvertToUnixTimestamp(lastUpdateUserPermissions) };
            UserPermissionSync[] userPermissionSyncs = await userPermissionSyncPersistent.Act(userPermissionSyncGet);
            if (userPermissionSyncPersistent.ErrorNo > 0) { ErrorNo = 2001; ErrorDescription = $"API_ERROR: {userPermissionSyncPersistent.ErrorNo}({userPermissionSyncPersistent.ErrorDescription})"; return; }

            if (!ArrayOpr.NotNullAndHasLength(userPermissionSyncs))
            { ErrorNo = userPermissionSyncPersistent.ErrorNo; ErrorDescription = userPermissionSyncPersistent.ErrorDescription; return; }

            DBConnection dBConnection = new DBConnection();
            if (!dBConnection.OpenConnection(21)) { ErrorNo = dBConnection.ErrorNo; ErrorDescription = dBConnection.ErrorDescription; return; }
            // The first transaction covers the rows until the first commit at 10,000.
            if (!dBConnection.StartTransact()) { ErrorNo = dBConnection.ErrorNo; ErrorDescription = dBConnection.ErrorDescription; dBConnection.CloseConnection(57); return; }
            // Counts the rows written in the current transaction; it decides when a batch is
            // committed.
            long _n = 0;
            foreach (var userPermissionSync in userPermissionSyncs)
            {
                List<String> keys = new List<String>
                {
                    "id",
                    "user_id",
                    "permission_id",
                    "value",
                    "last_update"
                };
                List<String> values = new List<String>
                {
                    userPermissionSync.id.ToString(),
                    userPermissionSync.user_id.ToString(),
                    userPermissionSync.permission_id.ToString(),
                    $"{Convert.ToInt32(userPermissionSync.value)}",
                    $"'{UnixTimeStamp.ConvertFromUnixTimestampLocal(userPermissionSync.last_update).ToString()}'",
                };
                // Upsert by key as for users; value is stored as 0 or 1 through Convert.ToInt32.
                dBConnection.SQL = "INSERT OR REPLACE INTO "
                    + $" rbac_UserPermission ( {string.Join(", ", keys)} ) VALUES "
                    + $" ( {string.Join(", ", values)} );";
                // A failed row rolls back only the current batch; batches already committed at the
                // 10,000 mark stay in the table, although the sync date is not advanced.
                if (!dBConnection.Execute()) {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.RollBackTransact();

                    if (!dBConnection.StartTransact()) {
                        ErrorNo = dBConnection.ErrorNo;
                        ErrorDescription = dBConnection.ErrorDescription;
                        dBConnection.CloseConnection(58);
                        return;
                    }
                    // Records a sync_SyncProcess row in its own transaction after the rollback,
                    // mirroring the user path.
                    dBConnection.SQL = $@"INSERT OR REPLACE INTO sync_SyncProcess (syncType_id, date) VALUES ({2}, {23});";
                    if (!dBConnection.Execute()) {
                        ErrorNo = dBConnection.ErrorNo;
                        ErrorDescription = dBConnection.ErrorDescription;
                        dBConnection.RollBackTransact();
                        dBConnection.CloseConnection(59);
                        return;
                    }
                    if (!dBConnection.CommitTransact()) {
                        ErrorNo = dBConnection.ErrorNo;
                        ErrorDescription = dBConnection.ErrorDescription;
                        dBConnection.RollBackTransact();
                        dBConnection.CloseConnection(60);
                        return;
                    }
                    dBConnection.CloseConnection(61);
                    return;
                }
                _n += 1;
                // For example, 25,000 rows give two commits of 10,000 here, and the last 5,000
                // rows are committed by the final step together with the sync dates.
                if (_n >= 10000)
                {
                    if (!dBConnection.CommitTransact())
                    {
                        ErrorNo = dBConnection.ErrorNo;
                        ErrorDescription = dBConnection.ErrorDescription;
                        dBConnection.RollBackTransact();
                        dBConnection.CloseConnection(0);
                        return;
                    }
                    dBConnection.CloseConnection(0);

                    // A new connection and transaction replace the closed ones; a failure to
                    // reopen returns with the earlier batches already committed.
                    dBConnection = new DBConnection();
                    if (!dBConnection.OpenConnection(21)) { ErrorNo = dBConnection.ErrorNo; ErrorDescription = dBConnection.ErrorDescription; return; }
                    if (!dBConnection.StartTransact()) { ErrorNo = dBConnection.ErrorNo; ErrorDescription = dBConnection.ErrorDescription; dBConnection.CloseConnection(57); return; }
                    _n = 0;
                    // The SQL text is cleared so no statement from the last batch is carried into
                    // the new transaction.
                    dBConnection.SQL = "";
                }
            }

            // Sync dates are written in the same transaction as the final batch, with 23
            // identifying rbac_UserPermission.
            if (start_date >= 1)
            {
                dBConnection.SQL = $@"INSERT OR REPLACE INTO sync_SyncProcess (syncType_id, date) VALUES ({1}, '{UnixTimeStamp.ConvertFromUnixTimestampLocal(start_date)}');"
                                 + $@"INSERT OR REPLACE INTO sync_SyncProcess (syncType_id, date) VALUES ({23}, datetime('now', 'localtime'));";
                if (!dBConnection.Execute())
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.RollBackTransact();
                    dBConnection.CloseConnection(62);
                    return;
                }
                if (!dBConnection.CommitTransact())
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.RollBackTransact();
                    dBConnection.CloseConnection(63);
                    return;
                }
                dBConnection.CloseConnection(64);
            }
            else
            {
                // With no start_date, the last batch is still committed, but no sync date is
                // recorded.
                if (!dBConnection.CommitTransact())
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.RollBackTransact();
                }
                dBConnection.CloseConnection(64);
            }
        }
        #endregion

        #endregion
        #endregion
    }
    #endregion
    #endregion
}

/*
 * Pulls changed lookup records for colors, countries, currencies and departments from a remote
 * service and writes them into matching local tables. Each method follows the same path. It reads
 * the stored sync row for its process code through LocalDbPersistent and sends that row's date to
 * the service as a Unix timestamp. It then upserts every returned record into one table inside a
 * single transaction. Failures are reported through the shared ErrorNo and ErrorDescription
 * members, which each method clears at its start, so callers read them after each awaited call.
 * The shared start_date member decides whether the sync row moves forward in the same transaction
 * as the inserted rows.
 */
using System;
using System.Net.Http;
using System.Collections.Generic;
using System.Threading.Tasks;
using GarviDex.Connection;
using System.Linq;
using GarviDex.Persistents.Api;
using GarviDex.Persistents.DB;
using GarviDex.Models.Sync;

namespace GarviDex.Persistents.Sync
{
    partial class SynchronizationPersistent
    {
        /// <summary>
        /// Synchronizes the color table using sync process code 2. The other three methods repeat
        /// this sequence with different codes, services, tables and columns, so a change to this
        /// sequence usually belongs in all four.
        /// </summary>
        public async Task ColorSynchronization()
        {
            // Clearing first keeps an earlier call's error from being read as this call's result,
            // because the success paths below never set the error members.
            ClearErrorInfo();

            LocalDbPersistent localDb = new LocalDbPersistent();
            // When Get reports no error, it must return at least one row. Index 0 is read without
            // a length check, and an empty array would throw IndexOutOfRangeException.
            SyncProcess[] syncProcess = localDb.Get(2L);

            if (localDb.ErrorNo > 0) {
                ErrorNo          = localDb.ErrorNo;
                ErrorDescription = localDb.ErrorDescription;
                return;
            }

            DateTime lastUpdate = syncProcess[0].date;

            PersistentAction<ColorSync[]> serviceGet = new PersistentAction<ColorSync[]>(Service.ColorSync);
            // The stored date goes to the service as a Unix timestamp, so the request carries the
            // point from which records are wanted.
            ColorSyncGet structGet                   = new ColorSyncGet {last_update = lastUpdate.ConvertToUnixTimestamp()};
            ColorSync[] objects                      = await serviceGet.Act(structGet);
            // Any service error is reported under the fixed number 2001, with the service's own
            // number and text joined into the description. For example, service error 5 with text
            // "timeout" becomes "5. timeout".
            if(serviceGet.ErrorNo > 0) {
                ErrorNo          = 2001;
                ErrorDescription = $"{serviceGet.ErrorNo}. {serviceGet.ErrorDescription}";
                return;
            }

            // A null or empty download ends the call before the database is opened. The branch
            // above already returned on any service error above zero, so the values copied here
            // are never above zero and an empty result is not reported as a failure.
            if(!objects.NotNullAndHasLength()) {
                ErrorNo          = serviceGet.ErrorNo;
                ErrorDescription = serviceGet.ErrorDescription;
                return;
            }

            DBConnection connection = new DBConnection();
            // The literal numbers given to OpenConnection and CloseConnection differ between
            // exits. The two closing paths at the end share one number.
            if(!connection.OpenConnection(25)) {
                ErrorNo          = connection.ErrorNo;
                ErrorDescription = connection.ErrorDescription;
                return;
            }

            // All inserts and the sync-row update share this transaction, so the batch and the new
            // bookmark are committed together or not at all.
            if(!connection.StartTransact()) {
                ErrorNo          = connection.ErrorNo;
                ErrorDescription = connection.ErrorDescription;
                connection.CloseConnection(89);
                return ;
            }

            // Columns and values are paired by position. Adding a column means adding its value at
            // the same index in the list below.
            foreach (var obj in objects) {
                List<string> columns = new List<string> {
                    "id", "name", "deleted", "last_update"
                };

                // Convert.ToInt32 turns the deleted flag into 1 for true and 0 for false. The name
                // is trimmed before quoting, so a null name throws NullReferenceException before
                // any SQL runs. last_update is converted to local time text and wrapped in single
                // quotes.
                List<string> values = new List<string> {
                    obj.id.ToString(), $"{obj.name.Trim().QuotedStr()}", Convert.ToInt32(obj.deleted).ToString(),
                    $"'{obj.last_update.ConvertFromUnixTimestampLocal()}'"
                };

                // SQLite's INSERT OR REPLACE replaces a local row that conflicts on a key instead
                // of failing, so downloading a record again overwrites it. For example, an
                // undeleted color with id 5 gives VALUES ( 5,<quoted name>,0,'<local time>' ).
                connection.SQL = $"INSERT OR REPLACE INTO color ( {string.Join(",", columns)} ) VALUES ( {string.Join(",", values)} )";

                // A failed insert abandons the whole batch. The rollback discards every row
                // written earlier in this run, not only the failing one.
                if (!connection.Execute()) {
                    ErrorNo          = connection.ErrorNo;
                    ErrorDescription = connection.ErrorDescription;
                    connection.RollBackTransact();

                    // The rollback above ended the previous transaction, so a new one is started
                    // to hold only the fixed write to the sync row for code 2.
                    if (!connection.StartTransact()) {
                        ErrorNo          = connection.ErrorNo;
                        ErrorDescription = connection.ErrorDescription;
                        connection.CloseConnection(90);
                        return;
                    }
                    // After a failed insert this fixed update is the only write that is kept.
                    // ErrorNo and ErrorDescription still hold the insert failure unless one of the
                    // following steps replaces them.
                    connection.SQL = "UPDATE local_sync_process SET date=2, last_update_id=2 WHERE code=2";
                    if (!connection.Execute())
                    {
                        ErrorNo          = connection.ErrorNo;
                        ErrorDescription = connection.ErrorDescription;
                        connection.RollBackTransact();
                        connection.CloseConnection(91);
                        return ;
                    }
                    if (!connection.CommitTransact())
                    {
                        ErrorNo = connection.ErrorNo;
                        ErrorDescription = connection.ErrorDescription;
                        connection.RollBackTransact();
                        connection.CloseConnection(92);
                        return ;
                    }
                    connection.CloseConnection(93);
                    // Returning here skips the remaining records and the start_date update below.
                    return ;
                }
            }

            // When start_date is below 1, the inserted rows are committed but the sync row keeps
            // its old date, so the next run sends the same timestamp again. A failed commit is
            // rolled back and reported, and the connection is closed either way.
            if (start_date < 1) {
                if (!connection.CommitTransact()) {
                    ErrorNo          = connection.ErrorNo;
                    ErrorDescription = connection.ErrorDescription;
                    connection.RollBackTransact();
                }
                connection.CloseConnection(96);
                return;
            }

            // Otherwise the sync row takes start_date as local time and last_update_id 1 inside
            // the same transaction. With UPDATE OR IGNORE, SQLite skips a row whose update would
            // break a constraint instead of failing the statement.
            connection.SQL   = $"UPDATE OR IGNORE local_sync_process SET date='{start_date.ConvertFromUnixTimestampLocal()}', last_update_id=1 WHERE code=2";

            if (!connection.Execute()) {
                ErrorNo          = connection.ErrorNo;
                ErrorDescription = connection.ErrorDescription;
                connection.RollBackTransact();
                connection.CloseConnection(94);
                return ;
            }

            // The downloaded rows and the moved bookmark become durable together only when this
            // commit succeeds.
            if (!connection.CommitTransact())
            {
                ErrorNo = connection.ErrorNo;
                ErrorDescription = connection.ErrorDescription;
                connection.RollBackTransact();
                connection.CloseConnection(95);
                return;
            }

            connection.CloseConnection(96);
        }

        /// <summary>
        /// Runs the same sequence as ColorSynchronization for the country table and sync code 7.
        /// Only the code, service, table, literal numbers and fixed sync-row values differ.
        /// </summary>
        public async Task CountrySynchronization()
        {
            ClearErrorInfo();

            LocalDbPersistent localDb            = new LocalDbPersistent();
            // As with colors, a successful Get must return at least one row, because element 0 is
            // read directly.
            SyncProcess[] syncProcess            = localDb.Get(7L);

            if(localDb.ErrorNo > 0) {
                ErrorNo          = localDb.ErrorNo;
                ErrorDescription = localDb.ErrorDescription;
                return;
            }

            DateTime lastUpdate = syncProcess[0].date;

            PersistentAction<CountrySync[]> serviceGet   = new PersistentAction<CountrySync[]>(Service.CountrySync);
            CountrySyncGet structGet                = new CountrySyncGet { last_update = lastUpdate.ConvertToUnixTimestamp() };
            CountrySync[] countries                      = await serviceGet.Act(structGet);
            // Service failures are reported under 2001, with the service's number and text joined
            // as "number. text".
            if(serviceGet.ErrorNo > 0) {
                ErrorNo          = 2001;
                ErrorDescription = $"{serviceGet.ErrorNo}. {serviceGet.ErrorDescription}";
                return;
            }

            // An empty or null country list returns before any connection is opened and leaves
            // local data untouched.
            if(!countries.NotNullAndHasLength())
            {
                ErrorNo          = serviceGet.ErrorNo;
                ErrorDescription = serviceGet.ErrorDescription;
                return;
            }

            DBConnection connection = new DBConnection();
            if(!connection.OpenConnection(30)) {
                ErrorNo          = connection.ErrorNo;
                ErrorDescription = connection.ErrorDescription;
                return;
            }

            // Every country row and the bookmark update belong to this one transaction.
            if(!connection.StartTransact()) {
                ErrorNo          = connection.ErrorNo;
                ErrorDescription = connection.ErrorDescription;
                connection.CloseConnection(129);
                return;
            }

            foreach (var country in countries)
            {
                List<string> columns = new List<string>()
                {
                    "id", "name", "deleted", "last_update"
                };

                List<string> values = new List<string>()
                {
                    country.id.ToString(), $"{country.name.Trim().QuotedStr()}", Convert.ToInt32(country.deleted).ToString(), $"'{country.last_update.ConvertFromUnixTimestampLocal()}'"

                };

                // Existing countries with a conflicting key are replaced. A null name throws when
                // trimmed, before the statement is built.
                connection.SQL = $"INSERT OR REPLACE INTO country ( {string.Join(",", columns)} ) VALUES ( {string.Join(",", values)} )";

                if (!connection.Execute()) {
                    ErrorNo          = connection.ErrorNo;
                    ErrorDescription = connection.ErrorDescription;
                    // Rolling back drops every country inserted so far in this run, and the loop
                    // stops at the first failing row.
                    connection.RollBackTransact();
                    if(!connection.StartTransact()) {
                        ErrorNo          = connection.ErrorNo;
                        ErrorDescription = connection.ErrorDescription;
                        connection.CloseConnection(130);
                        return;
                    }

                    // Written in its own new transaction after the rollback. The insert error
                    // stays reported unless this step or its commit fails.
                    connection.SQL = "UPDATE local_sync_process SET date=2, last_update_id=7 WHERE code=7";

                    if (!connection.Execute()) {
                        ErrorNo          = connection.ErrorNo;
                        ErrorDescription = connection.ErrorDescription;
                        connection.RollBackTransact();
                        connection.CloseConnection(131);
                        return;
                    }

                    if (!connection.CommitTransact()) {
                        ErrorNo          = connection.ErrorNo;
                        ErrorDescription = connection.ErrorDescription;
                        connection.RollBackTransact();
                        connection.CloseConnection(132);
                        return;
                    }

                    connection.CloseConnection(133);
                    return;
                }
            }

            // A start_date below 1 commits the countries without touching the sync row for code 7.
            if (start_date < 1) {
                if (!connection.CommitTransact()) {
                    ErrorNo          = connection.ErrorNo;
                    ErrorDescription = connection.ErrorDescription;
                    connection.RollBackTransact();
                }
                connection.CloseConnection(136);
                return;
            }

            // Moves the bookmark for code 7 to start_date, converted to local time, in the same
            // transaction as the inserts.
            connection.SQL   = $"UPDATE OR IGNORE local_sync_process SET date='{start_date.ConvertFromUnixTimestampLocal()}', last_update_id=1 WHERE code=7";

            if (!connection.Execute()) {
                ErrorNo          = connection.ErrorNo;
                ErrorDescription = connection.ErrorDescription;
                connection.RollBackTransact();
                connection.CloseConnection(134);
                return;
            }

            if (!connection.CommitTransact()) {
                ErrorNo          = connection.ErrorNo;
                ErrorDescription = connection.ErrorDescription;
                connection.RollBackTransact();
                connection.CloseConnection(135);
                return;
            }

            connection.CloseConnection(136);
        }

        /// <summary>
        /// Runs the same sequence for the currency table and sync code 37, with eight columns per
        /// row instead of four.
        /// </summary>
        public async Task CurrencySynchronization()
        {
            ClearErrorInfo();

            LocalDbPersistent localDb             = new LocalDbPersistent();
            // Element 0 of the result is read without a length check, so Get must return a row
            // whenever it reports no error.
            SyncProcess[] syncProcess             = localDb.Get(37L);

            if(localDb.ErrorNo > 0) {
                ErrorNo          = localDb.ErrorNo;
                ErrorDescription = localDb.ErrorDescription;
                return;
            }

            DateTime lastUpdate                  = syncProcess[0].date;

            PersistentAction<Currency[]> serviceGet   = new PersistentAction<Currency[]>(Service.CurrencySync);
            CurrencySyncGet structGet                = new CurrencySyncGet { last_update = lastUpdate.ConvertToUnixTimestamp() };
            Currency[] currencies                      = await serviceGet.Act(structGet);
            // A download failure maps to 2001, keeping the service's own number at the front of
            // the description.
            if(serviceGet.ErrorNo > 0) {
                ErrorNo          = 2001;
                ErrorDescription = $"{serviceGet.ErrorNo}. {serviceGet.ErrorDescription}";
                return;
            }

            // Nothing is written when the service returns no currencies.
            if(!currencies.NotNullAndHasLength())
            {
                ErrorNo          = serviceGet.ErrorNo;
                ErrorDescription = serviceGet.ErrorDescription;
                return;
            }

            DBConnection connection = new DBConnection();
            if(!connection.OpenConnection(2)) {
                ErrorNo          = connection.ErrorNo;
                ErrorDescription = connection.ErrorDescription;
                return;
            }

            // The connection is closed if the transaction cannot start, so no exit leaves it open.
            if(!connection.StartTransact()) {
                ErrorNo          = connection.ErrorNo;
                ErrorDescription = connection.ErrorDescription;
                connection.CloseConnection(65);
                return;
            }

            foreach (var currency in currencies)
            {
                List<string> columns = new List<string>()
                {
                    "id", "code_num", "code_chr", "name", "exchange_rate", "is_base", "deleted", "last_update"
                };

                // code_num, exchange_rate, is_base and deleted are written unquoted; is_base and
                // deleted become 0 or 1. code_chr and name are trimmed and quoted, and either one
                // being null throws.
                List<string> values = new List<string>()
                {
                    currency.id.ToString(), currency.code_num.ToString(), $"{currency.code_chr.Trim().QuotedStr()}", $"{currency.name.Trim().QuotedStr()}",
                    $"{currency.exchange_rate.ToSQLString()}", Convert.ToInt32(currency.is_base).ToString(), Convert.ToInt32(currency.deleted).ToString(),
                    $"'{currency.last_update.ConvertFromUnixTimestampLocal()}'"
                };

                // The eight values must stay in the same order as the eight column names above.
                connection.SQL = $"INSERT OR REPLACE INTO currency ({string.Join(",",columns)}) VALUES ({string.Join(",",values)})";

                if (!connection.Execute()) {
                    ErrorNo          = connection.ErrorNo;
                    ErrorDescription = connection.ErrorDescription;
                    // The rollback removes every currency inserted earlier in this run.
                    connection.RollBackTransact();

                    if(!connection.StartTransact()) {
                        ErrorNo          = connection.ErrorNo;
                        ErrorDescription = connection.ErrorDescription;
                        connection.CloseConnection(66);
                        return;
                    }

                    // This fixed write to the code 37 row is committed alone after a failed
                    // insert, and the original error stays reported.
                    connection.SQL = "UPDATE local_sync_process SET date=2, last_update_id=37 WHERE code=37";

                    if (!connection.Execute()) {
                        ErrorNo          = connection.ErrorNo;
                        ErrorDescription = connection.ErrorDescription;
                        connection.RollBackTransact();
                        connection.CloseConnection(67);
                        return;
                    }

                    if (!connection.CommitTransact()) {
                        ErrorNo          = connection.ErrorNo;
                        ErrorDescription = connection.ErrorDescription;
                        connection.RollBackTransact();
                        connection.CloseConnection(68);
                        return;
                    }

                    connection.CloseConnection(69);
                    return;
                }
            }

            // A start_date below 1 commits the currencies but leaves the code 37 bookmark
            // unchanged.
            if (start_date < 1) {
                if (!connection.CommitTransact()) {
                    ErrorNo          = connection.ErrorNo;
                    ErrorDescription = connection.ErrorDescription;
                    connection.RollBackTransact();
                }
                connection.CloseConnection(72);
                return;
            }

            // Otherwise the code 37 bookmark moves to start_date in the same transaction as the
            // currency rows.
            connection.SQL   = $"UPDATE OR IGNORE local_sync_process SET date='{start_date.ConvertFromUnixTimestampLocal()}', last_update_id=1 WHERE code=37";

            if (!connection.Execute()) {
                ErrorNo          = connection.ErrorNo;
                ErrorDescription = connection.ErrorDescription;
                connection.RollBackTransact();
                connection.CloseConnection(70);
                return;
            }

            if (!connection.CommitTransact()) {
                ErrorNo          = connection.ErrorNo;
                ErrorDescription = connection.ErrorDescription;
                connection.RollBackTransact();
                connection.CloseConnection(71);
                return;
            }

            connection.CloseConnection(72);
        }

        /// <summary>
        /// Runs the same sequence for the department table, naming codes through SyncProcessCode,
        /// DatabaseSource, ConnectionSource and Models.Errors instead of literals. Every close
        /// passes the same ConnectionSource value.
        /// </summary>
        public async Task DepartmentSynchronization()
        {
            ClearErrorInfo();

            LocalDbPersistent localDb                     = new LocalDbPersistent();
            // The sync row is looked up by the integer value of SyncProcessCode.DepartmentSync and
            // read at index 0 without a length check.
            SyncProcess[] syncProcess                     = localDb.Get((long)SyncProcessCode.DepartmentSync);

            if(localDb.ErrorNo > 0) {
                ErrorNo          = localDb.ErrorNo;
                ErrorDescription = localDb.ErrorDescription;
                return;
            }

            DateTime lastUpdate                          = syncProcess[0].date;

            PersistentAction<DepartmentSync[]> serviceGet = new PersistentAction<DepartmentSync[]>(Service.DepartmentSync);
            DepartmentSyncGet structGet                   = new DepartmentSyncGet { last_update = lastUpdate.ConvertToUnixTimestamp() };
            DepartmentSync[] departments                    = await serviceGet.Act(structGet);
            if(serviceGet.ErrorNo > 0) {
                // Download failures use the SyncDownloadError constant as the error number, with
                // the service's number and text in the description.
                ErrorNo          = (int)Models.Errors.SyncDownloadError;
                ErrorDescription = $"{serviceGet.ErrorNo}. {serviceGet.ErrorDescription}";
                return;
            }

            // An empty department list returns before any database work.
            if(!departments.NotNullAndHasLength())
            {
                ErrorNo          = serviceGet.ErrorNo;
                ErrorDescription = serviceGet.ErrorDescription;
                return;
            }

            DBConnection connection = new DBConnection();
            if(!connection.OpenConnection((int)DatabaseSource.Departmentsynchronization)) {
                ErrorNo          = connection.ErrorNo;
                ErrorDescription = connection.ErrorDescription;
                return;
            }

            if(!connection.StartTransact()) {
                ErrorNo          = connection.ErrorNo;
                ErrorDescription = connection.ErrorDescription;
                connection.CloseConnection((int)ConnectionSource.DepartmentSync);
                return;
            }

            foreach (var department in departments)
            {
                // The twenty column names are matched to the twenty values below by position, so
                // reordering one list requires reordering the other.
                List<string> columns = new List<string>()
                {
                    "id", "code", "name", "gln_code", "small_group_code",
                    "address", "key",
                    "latitude", "longitude",
                    "contract_number", "contract_date",
                    "email", "phone", "mol", "uic",
                    "cash_min", "cash_max",
                    "is_office", "deleted", "last_update"
                };

                // latitude, longitude, cash_min and cash_max pass through ToSQLString unquoted.
                // contract_date and last_update become quoted local times. The ten text fields are
                // trimmed, so a null in any of them throws before the SQL is built.
                List<string> values = new List<string>()
                {
                    department.id.ToString(), department.code.ToString(), $"{department.name.Trim().QuotedStr()}", $"{department.gln_code.Trim().QuotedStr()}", $"{department.small_group_code.Trim().QuotedStr()}",
                    $"{department.address.Trim().QuotedStr()}", $"{department.key.Trim().QuotedStr()}",
                    $"{department.latitude.ToSQLString()}", $"{department.longitude.ToSQLString()}",
                    $"{department.contract_number.Trim().QuotedStr()}", $"'{department.contract_date.ConvertFromUnixTimestampLocal()}'",
                    $"{department.email.Trim().QuotedStr()}", $"{department.phone.Trim().QuotedStr()}", $"{department.mol.Trim().QuotedStr()}", $"{department.uic.Trim().QuotedStr()}",
                    $"{department.cash_min.ToSQLString()}", $"{department.cash_max.ToSQLString()}",
                    Convert.ToInt32(department.is_office).ToString(), Convert.ToInt32(department.deleted).ToString(), $"'{department.last_update.ConvertFromUnixTimestampLocal()}'"
                };

                // A conflicting existing department row is replaced by the downloaded one.
                connection.SQL = $"INSERT OR REPLACE INTO department ({string.Join(",",columns)}) VALUES ({string.Join(",",values)})";

                if (!connection.Execute()) {
                    ErrorNo          = connection.ErrorNo;
                    ErrorDescription = connection.ErrorDescription;
                    // One failing department rolls back every department inserted before it in
                    // this run.
                    connection.RollBackTransact();

                    if(!connection.StartTransact()) {
                        ErrorNo          = connection.ErrorNo;
                        ErrorDescription = connection.ErrorDescription;
                        connection.CloseConnection((int)ConnectionSource.DepartmentSync);
                        return;
                    }

                    // The fixed values come from the integer values of SyncProcessCode.Get and
                    // SyncProcessCode.DepartmentSync, written in a separate transaction after the
                    // rollback.
                    connection.SQL = $"UPDATE local_sync_process SET date={(int)SyncProcessCode.Get}, last_update_id={(int)SyncProcessCode.DepartmentSync} WHERE code={(int)SyncProcessCode.DepartmentSync}";

                    if (!connection.Execute()) {
                        ErrorNo          = connection.ErrorNo;
                        ErrorDescription = connection.ErrorDescription;
                        connection.RollBackTransact();
                        connection.CloseConnection((int)ConnectionSource.DepartmentSync);
                        return;
                    }

                    if (!connection.CommitTransact()) {
                        ErrorNo          = connection.ErrorNo;
                        ErrorDescription = connection.ErrorDescription;
                        connection.RollBackTransact();
                        connection.CloseConnection((int)ConnectionSource.DepartmentSync);
                        return;
                    }

                    connection.CloseConnection((int)ConnectionSource.DepartmentSync);
                    return;
                }
            }

            // The test is the opposite of the other methods'. Here the bookmark moves only when
            // start_date is above 0, and otherwise the else branch just commits the inserted rows.
            if (start_date > 0) {

                // The bookmark update shares the transaction with the department inserts, so both
                // are committed by the single commit below.
                connection.SQL   = $"UPDATE OR IGNORE local_sync_process SET date='{start_date.ConvertFromUnixTimestampLocal()}', last_update_id=1 WHERE code={(int)SyncProcessCode.DepartmentSync}";

                if (!connection.Execute()) {
                    ErrorNo          = connection.ErrorNo;
                    ErrorDescription = connection.ErrorDescription;
                    connection.RollBackTransact();
                    connection.CloseConnection((int)ConnectionSource.DepartmentSync);
                    return;
                }

                if (!connection.CommitTransact()) {
                    ErrorNo          = connection.ErrorNo;
                    ErrorDescription = connection.ErrorDescription;
                    connection.RollBackTransact();
                    connection.CloseConnection((int)ConnectionSource.DepartmentSync);
                    return;
                }
            }
            else if (!connection.CommitTransact()) {
                // Reached only when start_date is not above 0 and the commit fails. The rollback
                // discards the inserted departments, and the connection is still closed below.
                ErrorNo          = connection.ErrorNo;
                ErrorDescription = connection.ErrorDescription;
                connection.RollBackTransact();
            }

            // Both the bookmark path and the commit-only path end here with the same close call.
            connection.CloseConnection((int)ConnectionSource.DepartmentSync);
        }
    }
}

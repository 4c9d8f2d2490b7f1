/*
 * Reads and writes point-of-sale sale documents and cash sessions in a Firebird database. Reads
 * build a SQL string, pass it to GetDataTable and map rows into CashSession, User and DocSale
 * objects, with DocSale rows mapped by InitDocSale. Writes open their own PersistentFireBird,
 * begin a transaction, run one command, then commit or roll back. Failures are copied into the
 * shared ErrorNo and ErrorDescription fields, so callers check ErrorNo after a null or false
 * result. Several methods also read FrmMain.cash_session, and some set SessionReportCheque.session
 * or paying_sale_uuid.
 */
using FirebirdSql.Data.FirebirdClient;
using SybeTo.Global.Settings;
using SybeTo.Models.Retail;
using System;
using System.Collections.Generic;
using System.Data;

namespace SybeTo.Persistents.Retail
{
    public partial class PersistentRetail
    {
        /// <summary>
        /// Loads one cash session by uuid. The users table is joined twice, as sun for the user who
        /// started the session and cun for the user who closed it, so both users come from a single
        /// row. Null is returned when GetDataTable reports an error, returns no table, or the match
        /// count is not exactly one; only that last case sets ErrorNo 1011 and its fixed message.
        /// </summary>
        public CashSession GetCashSession(String _session_uuid)
        {
            // EscapeSqlText doubles single quotes, so a uuid written ab'c becomes the literal
            // 'ab''c'.
            String sql = "SELECT t.uuid, t.code, t.start_date, t.start_user_id, sun.name AS start_user_name, sun.login AS start_user_login, sun.can_authorize AS start_user_can_authorize, sun.language_code AS start_user_language_code, t.start_amount, t.close_date, t.closed, t.close_user_id, cun.name AS close_user_name, cun.login AS close_user_login, cun.can_authorize AS close_user_can_authorize, cun.language_code AS close_user_language_code, t.close_amount, t.last_update, t.sync_status, t.modified, t.deleted FROM cash_sessions t LEFT JOIN users sun ON sun.id = t.start_user_id LEFT JOIN users cun ON cun.id = t.close_user_id WHERE t.uuid = '" + EscapeSqlText(_session_uuid) + "'";
            var dt = GetDataTable(sql);
            // GetDataTable reports failure through ErrorNo, so that field is checked before the
            // table is used.
            if (ErrorNo > 0)
                return null;
            
            if (dt == null)
                return null;

            // Both no match and several matches end here with the same error.
            if (dt.Rows.Count != 1)
            {
                ErrorNo = 1011;
                ErrorDescription = "آمار این فروش خیلی وقت پیش بروزرسانی شده است ، نوع نمایش به چک آمار فروش تغییر می کند";
                return null;
            }
             

            // Both users take last_update from the session row, because the query selects no
            // last_update column from users. can_authorize is read as object and passed through
            // Convert.ToBoolean, so any numeric column type converts, and nonzero becomes true.
            User start_user = new User()
            {
                id = dt.Rows[0].Field<long>("start_user_id"),
                name = dt.Rows[0].Field<String>("start_user_name"),
                login = dt.Rows[0].Field<String>("start_user_login"),
                can_authorize = Convert.ToBoolean(dt.Rows[0].Field<object>("start_user_can_authorize")),
                language_code = dt.Rows[0].Field<String>("start_user_language_code"),
                last_update = dt.Rows[0].Field<DateTime>("last_update")
            };

            // close_user is never null. While close_user_id is not above zero it stays a default
            // User, so callers get an empty user for an open session.
            User close_user = new User();
            if (dt.Rows[0].Field<long>("close_user_id") > 0)
            {
                close_user.id = dt.Rows[0].Field<long>("close_user_id");
                close_user.name = dt.Rows[0].Field<String>("close_user_name");
                close_user.login = dt.Rows[0].Field<String>("close_user_login");
                close_user.can_authorize = Convert.ToBoolean(dt.Rows[0].Field<object>("close_user_can_authorize"));
                close_user.language_code = dt.Rows[0].Field<String>("close_user_language_code");
                close_user.last_update = dt.Rows[0].Field<DateTime>("last_update");
            }

            // close_date is read as DateTime? so an open session with no close date maps to null.
            // closed is a short flag, and Convert.ToBoolean makes any nonzero value true.
            CashSession session = new CashSession()
            {
                uuid = dt.Rows[0].Field<String>("uuid"),
                code = dt.Rows[0].Field<String>("code"),
                start_date = dt.Rows[0].Field<DateTime>("start_date"),
                start_user = start_user,
                start_amount = dt.Rows[0].Field<decimal>("start_amount"),
                close_date = dt.Rows[0].Field<DateTime?>("close_date"),
                closed = Convert.ToBoolean(dt.Rows[0].Field<short>("closed")),
                close_user = close_user,
                close_amount = dt.Rows[0].Field<decimal>("close_amount"),
                last_update = dt.Rows[0].Field<DateTime>("last_update"),  
                sync_status = (SyncStatus)dt.Rows[0].Field<int>("sync_status"),
            };
            // Loading a session also makes it the session held by SessionReportCheque, replacing
            // any earlier one.
            SessionReportCheque.session = session;
                return session;
        }
        /// <summary>
        /// Uses the same query and mapping as GetCashSession, but for every session with deleted =
        /// 0. Open sessions (closed = 0) come first, and each group is ordered newest start_date
        /// first. No matching rows gives an empty array, while null signals an error.
        /// </summary>
        public CashSession[] GetCashSessions()
        {
            String sql = "SELECT t.uuid, t.code, t.start_date, t.start_user_id, sun.name AS start_user_name, sun.login AS start_user_login, sun.can_authorize AS start_user_can_authorize, sun.language_code AS start_user_language_code, t.start_amount, t.close_date, t.closed, t.close_user_id, cun.name AS close_user_name, cun.login AS close_user_login, cun.can_authorize AS close_user_can_authorize, cun.language_code AS close_user_language_code, t.close_amount, t.last_update, t.sync_status, t.modified, t.deleted FROM cash_sessions t LEFT JOIN users sun ON sun.id = t.start_user_id LEFT JOIN users cun ON cun.id = t.close_user_id WHERE t.deleted = 0 ORDER BY t.closed ASC, t.start_date DESC";
            var dt = GetDataTable(sql);
            if (ErrorNo > 0)
                return null;
            
            if (dt == null)
                return null;

            // The array is sized from the row count, and iloop fills it in query order.
            CashSession[] sessions = new CashSession[dt.Rows.Count];
            int iloop = 0;
            foreach (DataRow row in dt.Rows)
            {
                User start_user = new User()
                {
                    id = row.Field<long>("start_user_id"),
                    name = row.Field<String>("start_user_name"),
                    login = row.Field<String>("start_user_login"),
                    can_authorize = Convert.ToBoolean(row.Field<object>("start_user_can_authorize")),
                    language_code = row.Field<String>("start_user_language_code"),
                    last_update = row.Field<DateTime>("last_update")
                };

                User close_user = new User();
                if (row.Field<long>("close_user_id") > 0)
                {
                    close_user.id = row.Field<long>("close_user_id");
                    close_user.name = row.Field<String>("close_user_name");
                    close_user.login = row.Field<String>("close_user_login");
                    close_user.can_authorize = Convert.ToBoolean(row.Field<object>("close_user_can_authorize"));
                    close_user.language_code = row.Field<String>("close_user_language_code");
                    close_user.last_update = row.Field<DateTime>("last_update");
                }

                CashSession session = new CashSession()
                {
                    uuid = row.Field<String>("uuid"),
                    code = row.Field<String>("code"),
                    start_date = row.Field<DateTime>("start_date"),
                    start_user = start_user,
                    start_amount = row.Field<decimal>("start_amount"),
                    close_date = row.Field<DateTime?>("close_date"),
                    closed = Convert.ToBoolean(row.Field<short>("closed")),
                    close_user = close_user,
                    close_amount = row.Field<decimal>("close_amount"),
                    last_update = row.Field<DateTime>("last_update"),
                    sync_status = (SyncStatus)row.Field<int>("sync_status"),
                };
                
                sessions[iloop] = session;
                iloop++;
            }
            return sessions;
        }

        /// <summary>
        /// Stores the terminal slip on a sale as one text value: the sale uuid, a pipe, then the
        /// trimmed slip. For example, uuid X and slip " OK " store X|OK. Failures copy fb's error
        /// into ErrorNo and ErrorDescription and return false.
        /// </summary>
        public bool AddTerminalSlipToDocSale(String _doc_sale_uuid, String _slip)
        {
            FBConnecting();

            PersistentFireBird fb = new PersistentFireBird();

            if (!fb.BeginTransaction())
            {
                ErrorNo = fb.ErrorNumber();
                ErrorDescription = fb.ErrorDescription();
                return false;
            }
            // Each transactional update or insert in this file calls SetSqlCommand after
            // BeginTransaction and before SetCMD.
            if (!fb.SetSqlCommand())
            {
                ErrorNo = fb.ErrorNumber();
                ErrorDescription = fb.ErrorDescription();
                return false;
            }
            fb.SetCMD("UPDATE doc_sales SET slip_data = '" + EscapeSqlText(_doc_sale_uuid) + "|" + EscapeSqlText(_slip.Trim()) + "' WHERE uuid = '" + EscapeSqlText(_doc_sale_uuid) + "'");
            fb.ExecuteNonQuery();
            // The transaction is rolled back before FinalizeSql, so the uncommitted update is
            // discarded.
            if (fb.ErrorNumber() > 0)
            {
                ErrorNo = fb.ErrorNumber();
                ErrorDescription = fb.ErrorDescription();
                fb.RollBackTransaction();
                fb.FinalizeSql();
                return false;
            }
            if (!fb.CommitTransaction())
            {
                ErrorNo = fb.ErrorNumber();
                ErrorDescription = fb.ErrorDescription();
                fb.RollBackTransaction();
                fb.FinalizeSql();
                return false;
            }
            return true;
        }
         
        /// <summary>
        /// Finds one sale, mapped through InitDocSale. The code is used only when the uuid is blank
        /// or whitespace and the code is not. Otherwise the filter stays on uuid and any code
        /// passed is ignored.
        /// </summary>
        public DocSale GetDocSale(String _doc_sale_uuid, String _doc_sale_code = "")
        {
                String sql = "uuid = '" + EscapeSqlText(_doc_sale_uuid) + "'";

                // Example: uuid "" and code S-17 give WHERE code = 'S-17' ROWS 1.
                if (String.IsNullOrWhiteSpace(_doc_sale_uuid) && !String.IsNullOrWhiteSpace(_doc_sale_code))
                {
                    sql = "code = '" + EscapeSqlText(_doc_sale_code) + "'";
                }

                // ROWS 1 means duplicate codes still return a single row.
                String sqlDocSale = GetSqlDocSale() + " WHERE " + sql + " ROWS 1";
            var dt = GetDataTable(sqlDocSale);
                if (ErrorNo > 0)
                    return null;
                
                if (dt == null)
                    return null;

                // Because of ROWS 1, this branch is reached only when no sale matches.
                if (dt.Rows.Count != 1)
                {
                    ErrorNo = 1011;
                    ErrorDescription = "آمار این فروش خیلی وقت پیش بروزرسانی شده است ، نوع نمایش به چک آمار فروش تغییر می کند";
                    return null;
                }

                return InitDocSale(dt.Rows[0]);
        }

        /// <summary>
        /// Lists a session's sales, newest DATE first. A blank session_uuid falls back to the
        /// current FrmMain.cash_session. No matches give an empty array.
        /// </summary>
        public DocSale[] GetClosedDocSales(String session_uuid = "", bool _and_canceled = false)
        {
            if (String.IsNullOrWhiteSpace(session_uuid))
                session_uuid = FrmMain.cash_session.uuid;

            // Closed sales, and with the cancelled flag the cancelled ones as well.
            String sql = "sale_status = 3";
            if (_and_canceled)
                sql = "sale_status IN (3, 6)";

            // DATE is a reserved word in Firebird, so the column is written as a quoted upper-case
            // identifier.
            var dt = GetDataTable(GetSqlDocSale() + " WHERE cash_session_uuid = '" + EscapeSqlText(session_uuid) + "' AND " + sql + " ORDER BY \"DATE\" DESC");
            if (ErrorNo > 0)
                return null;
            
            if (dt == null)
                return null;


            List<DocSale> result = new List<DocSale>();
            foreach (DataRow row in dt.Rows)
            {
                DocSale doc_sale = InitDocSale(row);
                result.Add(doc_sale);
            }
            return result.ToArray();

        }

        /// <summary>
        /// Lists the current session's parked sales and sales parked at payment, mapped through
        /// InitDocSale. An empty result gives an empty array, while null signals an error.
        /// </summary>
        public DocSale[] Get_Delayed_Payment_DocSales()
        {
                // Parked sales (and sales parked at payment) have sale_status 4 (5) and are limited to the current
                // session, newest first.
                String sql = GetSqlDocSale() + " WHERE cash_session_uuid = '" + FrmMain.cash_session.uuid + "' AND sale_status IN (4, 5) ORDER BY \"DATE\" DESC";
                var dt = GetDataTable(sql);
                if (ErrorNo > 0)
                    return null;
                
                if (dt == null)
                    return null;

                List<DocSale> result = new List<DocSale>();
                foreach (DataRow row in dt.Rows)
                {
                    DocSale doc_sale = InitDocSale(row);
                    result.Add(doc_sale);
                }
                return result.ToArray();
        }


        /// <summary>
        /// Reads the sale's status inside the transaction, then chooses which column to reset based
        /// on that status. No match or several matches set ErrorNo 3008 and return false.
        /// </summary>
        public bool RestoreDelayedSale_Payment(String doc_sale)
        {
            FBConnecting();

            PersistentFireBird fb = new PersistentFireBird();
            if (!fb.BeginTransaction())
            {
                ErrorNo = fb.ErrorNumber();
                ErrorDescription = fb.ErrorDescription();
                return false;
            }

            fb.SetCMD("SELECT sale_status FROM doc_sales WHERE uuid = '" + EscapeSqlText(doc_sale) + "'");
            var dt = fb.GetDataTable();
            if (fb.ErrorNumber() > 0)
            {
                ErrorNo = fb.ErrorNumber();
                ErrorDescription = fb.ErrorDescription();
                fb.FinalizeSql();
                return false;
            }

            if (dt.Rows.Count != 1)
            {
                ErrorNo = 3008;
                ErrorDescription = "فروش مورد نظر موجود نمی باشد";
                return false;
            }

            // sale_status is read as Object and converted with Convert.ToInt16, so the cast to
            // SaleStatus works with whatever integer type the provider returns.
            SaleStatus status = (SaleStatus)Convert.ToInt16(dt.Rows[0].Field<Object>("sale_status"));

            if (!fb.SetSqlCommand())
            {
                ErrorNo = fb.ErrorNumber();
                ErrorDescription = fb.ErrorDescription();
                fb.FinalizeSql();
                return false;
            }

            // A deferred sale is restored through sale_status (open again, 0), while a deferred
            // payment is restored through sale_payment_status (set to 2).
            if (status == SaleStatus.Delayed)
            {
                fb.SetCMD("UPDATE doc_sales SET sale_status = 0 WHERE uuid = '" + EscapeSqlText(doc_sale) + "'");
            }
            else if (status == SaleStatus.DelayedPayment)

            {
                fb.SetCMD("UPDATE doc_sales SET sale_payment_status = 2 WHERE uuid = '" + EscapeSqlText(doc_sale) + "'");
            }
            fb.ExecuteNonQuery();
            if (fb.ErrorNumber() != 0)
            {
                ErrorNo = fb.ErrorNumber();
                ErrorDescription = fb.ErrorDescription();
                fb.RollBackTransaction();
                fb.FinalizeSql();
                return false;
            }
            
            if (!fb.CommitTransaction())
            {
                ErrorNo = fb.ErrorNumber();
                ErrorDescription = fb.ErrorDescription();
                fb.RollBackTransaction();
                fb.FinalizeSql();
                return false;
            }
            // After a successful commit, FinalizeSql ends the command.
            fb.FinalizeSql();
            return true;
        }

        /// <summary>
        /// Returns the uuid of the sale to work on in the current cash session, creating a new sale
        /// when needed. The checks run in order: the session exists (3004), the session's age
        /// (3003), the open sale rows (3005, 3006, 3007), then the insert. Null means failure. A
        /// non-null uuid can still come with ErrorNo set.
        /// </summary>
        public String CreateSale()
        {
            FBConnecting();

            PersistentFireBird fb = new PersistentFireBird();
            if (!fb.BeginTransaction())
            {
                ErrorNo = fb.ErrorNumber();
                ErrorDescription = fb.ErrorDescription();
                return null;
            }
            fb.SetCMD("SELECT * FROM cash_sessions WHERE uuid = '" + FrmMain.cash_session.uuid + "'");
            DataTable dt = new DataTable();
            dt = fb.GetDataTable();
            if (fb.ErrorNumber() > 0)
            {
                ErrorNo = fb.ErrorNumber();
                ErrorDescription = fb.ErrorDescription();
                fb.FinalizeSql();
                return null;
            }

            // No session row for FrmMain.cash_session.uuid sets ErrorNo 3004 and leaves
            // ErrorDescription unchanged.
            if (dt.Rows.Count < 1)
            {
                ErrorNo = 3004;
                fb.FinalizeSql();
                return null;
            }
            else
            {
                DateTime start_date = dt.Rows[0].Field<DateTime>("start_date");

                // The age runs from start_date to the session's last_update and is rounded up to
                // whole hours. For example, 08:00 to 15:10 is about 7.17 hours, which rounds to 8
                // and is refused when SessionDuration is 7. ErrorDescription then carries the
                // limit as text.
                if (Math.Ceiling((dt.Rows[0].Field<DateTime>("last_update") - start_date).TotalHours) > Setting.cash_settings.SessionDuration)
                {
                    ErrorNo = 3003;
                    ErrorDescription = Setting.cash_settings.SessionDuration.ToString();
                    fb.FinalizeSql();
                    return null;
                }
                String session_uuid = dt.Rows[0].Field<String>("uuid");

                fb.SetCMD(@"SELECT uuid, sale_completed FROM doc_sales WHERE cash_session_uuid = '" + session_uuid + "' AND sale_status = 0");
                dt = fb.GetDataTable();
                if (fb.ErrorNumber() > 0)
                {
                    ErrorNo = fb.ErrorNumber();
                    ErrorDescription = fb.ErrorDescription();
                    fb.FinalizeSql();
                    return null;
                }
                // Two or more open sale rows in one session is treated as an error (3005), and no new
                // sale is inserted.
                if (dt.Rows.Count > 1)
                {
                    ErrorNo = 3005;
                    fb.FinalizeSql();
                    return null;
                }

                // A session holds at most one open sale row. An existing row with sale_completed 1 or 2
                // is returned by uuid with ErrorNo 3006 or 3007 set, so callers must check ErrorNo
                // even when the result is not null.
                if (dt.Rows.Count == 1)
                {
                    String uuid = dt.Rows[0].Field<String>("uuid");

                    if (dt.Rows[0].Field<int>("sale_completed") == 1)
                    {
                        ErrorNo = 3006;
                        fb.FinalizeSql();
                        return uuid;
                    }
                    else if (dt.Rows[0].Field<int>("sale_completed") == 2)
                    {
                        ErrorNo = 3007;
                        fb.FinalizeSql();
                        return uuid;
                    }
                    // For any other sale_completed value, the query is finalized and execution
                    // continues to the SetSqlCommand and insert below.
                    fb.FinalizeSql();
                }
                

                if (!fb.SetSqlCommand())
                {
                    ErrorNo = fb.ErrorNumber();
                    ErrorDescription = fb.ErrorDescription();
                    fb.FinalizeSql();
                    return null;
                }

                // The uuid is generated here, written into the row and returned as a string.
                Guid new_uuid = Guid.NewGuid();
                // The code column comes from fb.GetGenerator(), _APP_CODE from
                // PersistentSync.GetCode() and sale_id from Setting.cash_settings.LastSaleNo().
                // The sale starts with sale_status 0 and zero totals. DATE is set from Firebird's
                // 'NOW' literal. sync_status and modified are both 1 when
                // Setting.data_sync_status.sync is true, otherwise 0.
                fb.SetCMD
                    (@"INSERT INTO doc_sales (uuid, ""_ID"", ""_R_ID"", code, ""_APP_CODE"", cash_session_uuid, sale_id, sale_status, user_id, doc_datatype_id, ""DATE"", base_on_ref_doc_id, external_Doc_id, customer_id, store_id, price, total_amount, total_discount, total_sale_amount, total_round, last_update, sync_status, modified) VALUES ('" + new_uuid + "', -1, NULL, '" + fb.GetGenerator() + "', " + PersistentSync.GetCode() + ", '" + session_uuid + "', " + (Setting.cash_settings.LastSaleNo()) + ", 0, " + FrmMain.user.id + ", " + (Int64)DocType.POS + ", 'NOW', 0, 0, 0, " + FrmMain.cash_settings.pos_store.id + ", 0, 0, 0, 0, 0, CURRENT_TIMESTAMP, " + (Setting.data_sync_status.sync == true ? 1 : 0) + ", " + (Setting.data_sync_status.sync == true ? 1 : 0) + ")"
                );
                fb.ExecuteNonQuery();
                if (fb.ErrorNumber() != 0)
                {
                    ErrorNo = fb.ErrorNumber();
                    ErrorDescription = fb.ErrorDescription();
                    fb.RollBackTransaction();
                    fb.FinalizeSql();
                    return null;
                }
                if (!fb.CommitTransaction())
                {
                    ErrorNo = fb.ErrorNumber();
                    ErrorDescription = fb.ErrorDescription();
                    fb.RollBackTransaction();
                    fb.FinalizeSql();
                    return null;
                }
                fb.FinalizeSql();
                return new_uuid.ToString();
            }
        }

         
        /// <summary>
        /// Marks a sale as being paid. It stores the uuid in paying_sale_uuid whatever the outcome,
        /// then touches last_update and sets modified = 1. If that update succeeds and an external
        /// promotion with a nonzero promo_id is attached, it inserts a promotion row with synced 0,
        /// modified 1 and deleted 0. The two statements run as separate SQLUpdate calls, and the
        /// result is false if either returns false.
        /// </summary>
        public bool PayingSale(DocSale doc_sale)
        {
            paying_sale_uuid = doc_sale.uuid;
            Boolean result = SQLUpdate("UPDATE doc_sales SET last_update = CURRENT_TIMESTAMP, modified = 1 WHERE uuid = '" + EscapeSqlText(doc_sale.uuid) + "'");
            if(result && doc_sale.external_promo_data.promo_id != 0)
            {
                // Text values pass through EscapeSqlText, amounts and points through ToSQLString,
                // and ids are inserted as they are.
                String ext_promo_sync_query = "INSERT INTO doc_sale_external_promotions (doc_sale_uuid, ext_pc_promo_id, ext_pc_opr_code, user_id, discount_amount, ext_pc_points, synced, last_update, modified, deleted) VALUES ('" + EscapeSqlText(doc_sale.uuid) + "', " + doc_sale.external_promo_data.promo_id + ", '" + EscapeSqlText(doc_sale.external_promo_data.opr_code) + "', " + doc_sale.external_promo_data.user_id + ", " + doc_sale.external_promo_data.discount_amount.ToSQLString() + ", " + doc_sale.external_promo_data.points.ToSQLString() + ", 0, CURRENT_TIMESTAMP, 1, 0);";
                result = SQLUpdate(ext_promo_sync_query);
            }
            return result;
        }

        /// <summary>
        /// Prepares any value for a single-quoted SQL literal by doubling its quotes, so O'Neil
        /// becomes O''Neil. Convert.ToString turns null into an empty string, so a null argument
        /// yields an empty literal.
        /// </summary>
        private static String EscapeSqlText(Object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}

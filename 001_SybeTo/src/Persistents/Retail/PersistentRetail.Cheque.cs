/*
 * Prints receipts and reports on the POS printer, checks user logins, loads this till's hardware
 * settings, and opens and closes cash sessions. Every print method follows the same pattern. It
 * returns false when device management is missing or the printer is inactive. Otherwise it fills a
 * cheque object from its arguments or from database reads, points it at a template path from the
 * device settings, and returns what Print returns, turning any exception into false. Database
 * helpers report failure through the shared ErrorNo and ErrorDescription, which callers check
 * after each step. Opening and closing a session first talk to the fiscal register when one is
 * active, then run parameterised statements through _SessionRun, each in its own transaction on
 * the local Firebird database.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using SybeTo.Models.Retail;
using SybeTo.Persistents.Cheques;
using System.Management;
using DevExpress.LookAndFeel;
using SybeTo.Global.Settings;
using DevExpress.XtraSplashScreen;
using System.Threading.Tasks;
using SybeTo.Models.Errors;
using DevExpress.XtraEditors;
using SybeTo.Models;

namespace SybeTo.Persistents.Retail
{
    public partial class PersistentRetail
    {
        //---------Cheque--------------------------------------------------
        public bool OpenCashBoxViaPosPrinter()
        {
            // A false return here cannot be told apart from a failed print, and no ErrorNo is set,
            // so callers only learn that nothing was printed.
            if (Setting.device_management == null) return false;
            if (!Setting.device_management.IsPrinterActive) return false;

            try
            {

                Cheques.PersistentOpenCashBox cheque = new Cheques.PersistentOpenCashBox();
                // Open's boolean result is passed straight through.
                if (cheque.Open()) return true;

                return false;
            }
            catch (Exception)
            {
                // Exceptions are swallowed without touching ErrorNo, so the caller sees only
                // false.
                return false;
            }
        }

        /// <summary>
        /// Reads positions and payments from the _TMP tables, unlike PrintPositionsCheque, which
        /// uses the _REF ones. Each omitted argument is loaded on its own, so a caller may pass
        /// some of them and let the rest come from document_uuid.
        /// </summary>
        public bool PrintDelayedPositionsCheque(string document_uuid, DocSale doc_sale = null, StockOperation[] positions = null, DocPaymentTMP[] payments = null)
        {
            if (Setting.device_management == null) return false;
            if (!Setting.device_management.IsPrinterActive) return false;

            try
            {
                // These loaders run inside the try, so any exception they throw ends as false.
                if (positions == null) positions = GetStockOperations_TMP(document_uuid);
                if (payments == null) payments = GetDocPayment_TMP(document_uuid);

                Cheques.PersistentCheque cheque = new Cheques.PersistentCheque();
                cheque.Positions = positions;
                cheque.Payments = payments;
                cheque.ChequePath = Setting.device_management.SaleChequePath;
                // Passing doc_sale saves this extra read; document_uuid is then used only for the
                // positions or payments that were not supplied.
                if (doc_sale == null) cheque.document = GetDocSale(document_uuid);
                else cheque.document = doc_sale;

                if (cheque.Print()) return true;

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Same flow as PrintDelayedPositionsCheque, but positions and payments come from the _REF
        /// getters and are used with the same sale cheque template.
        /// </summary>
        public bool PrintPositionsCheque(string document_uuid, DocSale doc_sale = null, StockOperation[] positions = null, DocPaymentTMP[] payments = null)
        {
            if (Setting.device_management == null) return false;
            if (!Setting.device_management.IsPrinterActive) return false;

            try
            {
                if (positions == null) positions = GetStockOperations_REF(document_uuid, false);
                if (payments == null) payments = GetDocPayment_REF(document_uuid);

                Cheques.PersistentCheque cheque = new Cheques.PersistentCheque();
                cheque.Positions = positions;
                cheque.Payments = payments;
                cheque.ChequePath = Setting.device_management.SaleChequePath;
                if (doc_sale == null) cheque.document = GetDocSale(document_uuid);
                else cheque.document = doc_sale;

                if (cheque.Print()) return true;

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// type_id and value go to the cheque unchanged. document_uuid matters only when doc_sale
        /// is null. The template comes from CashInOutChequePath rather than the sale path.
        /// </summary>
        public bool PrintCashInOutCheque(string document_uuid, long type_id, decimal value, DocSale doc_sale = null)
        {
            if (Setting.device_management == null) return false;
            if (!Setting.device_management.IsPrinterActive) return false;

            try
            {
                Cheques.PersistentCashInOutCheque cheque = new Cheques.PersistentCashInOutCheque();
                cheque.operation_type_id = type_id;
                cheque.value = value;
                cheque.ChequePath = Setting.device_management.CashInOutChequePath;
                if (doc_sale == null) cheque.document = GetDocSale(document_uuid);
                else cheque.document = doc_sale;

                if (cheque.Print()) return true;

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Prints the open-session report for the session that GetCurrentCashSession finds. That
        /// call also replaces the static SessionReportCheque._current_session as a side effect.
        /// </summary>
        public bool PrintOpenSessionReportCheque()
        {
            if (Setting.device_management == null) return false;
            if (!Setting.device_management.IsPrinterActive) return false;

            try
            {
                CashSessionCurrent session = GetCurrentCashSession();
                // ErrorNo is checked before session because GetCurrentCashSession returns null
                // both on error (for example 1011 when the view does not give exactly one row) and
                // when the query returns no table without an error.
                if (ErrorNo > 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(new SybeTo.Models.Errors.Error(ErrorNo, ErrorDescription).ToString());
                    return false;
                }
                // This is the null-without-error case; it returns false with no message box.
                if (session == null) return false;

                Cheques.PersistentOpenSessionReportCheque cheque = new Cheques.PersistentOpenSessionReportCheque();
                cheque.session = session;
                cheque.ChequePath = Setting.device_management.OpenSessionReportChequePath;

                if (cheque.Print()) return true;

                return false;
            }
            catch (Exception s)
            {
                string error = s.Message;
                return false;
            }
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside a quoted SQL literal, and turns null
        /// into an empty string. For example, it's becomes it''s.
        /// </summary>
        private static string _EscapeSqlLiteral(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Builds one SaleCounter per row of SALE_COUNTER_VIEW for the session. It returns null on
        /// a query error and an empty array when the session has no rows.
        /// </summary>
        private SaleCounter[] _GetSessionSaleCounters(string session_uuid)
        {
            System.Data.DataTable result = _ExecuteQueryTable("select * from SALE_COUNTER_VIEW where cash_session_uuid = '" + _EscapeSqlLiteral(session_uuid) + "'");
            if (ErrorNo > 0) return null;
            if (result == null) return null;

            List<SaleCounter> counters = new List<SaleCounter>();
            foreach (System.Data.DataRow row in result.Rows)
            {
                // Field<long> and Field<int> throw on a NULL or mismatched column type. Any such
                // exception propagates to PrintSessionXReportCheque's catch. is_return is stored
                // as a small integer, and Convert.ToBoolean maps any nonzero value to true.
                SaleCounter cur_counter = new SaleCounter()
                {
                    sale_counter = row.Field<long>("sale_counter")
                    ,
                    sale_status = row.Field<int>("sale_status")
                    ,
                    is_return = Convert.ToBoolean(row.Field<Int16>("is_return"))
                };
                counters.Add(cur_counter);
            }
            return counters.ToArray();
        }

        /// <summary>
        /// Same shape as _GetSessionSaleCounters, reading SALE_DETAILS_VIEW. Here the return flag
        /// comes from the return_operation column, and units_counter is a decimal.
        /// </summary>
        private SaleDetails[] _GetSessionSaleDetails(string session_uuid)
        {
            System.Data.DataTable result = _ExecuteQueryTable("select * from SALE_DETAILS_VIEW where cash_session_uuid = '" + _EscapeSqlLiteral(session_uuid) + "'");
            if (ErrorNo > 0) return null;
            if (result == null) return null;

            List<SaleDetails> counters = new List<SaleDetails>();
            foreach (System.Data.DataRow row in result.Rows)
            {
                SaleDetails cur_details = new SaleDetails()
                {
                    position_counter = row.Field<long>("position_counter")
                    ,
                    units_counter = row.Field<decimal>("units_counter")
                    ,
                    is_return = Convert.ToBoolean(row.Field<Int16>("return_operation"))
                };
                counters.Add(cur_details);
            }
            return counters.ToArray();
        }

        /// <summary>
        /// Creates one SessionPaymentSale per row of SALE_PAYMENTS_VIEW. Each row gets its own
        /// PaymentType object, so the same payment type id shows up as separate instances.
        /// </summary>
        private SessionPaymentSale[] _GetSessionPaymentSales(string session_uuid)
        {
            System.Data.DataTable result = _ExecuteQueryTable("select * from SALE_PAYMENTS_VIEW where cash_session_uuid = '" + _EscapeSqlLiteral(session_uuid) + "'");
            if (ErrorNo > 0) return null;
            if (result == null) return null;

            List<SessionPaymentSale> counters = new List<SessionPaymentSale>();
            foreach (System.Data.DataRow row in result.Rows)
            {
                PaymentType cur_payment_type = new PaymentType()
                {
                    id = row.Field<long>("payment_type_id"),
                    name = row.Field<string>("payment_type_name")
                };
                SessionPaymentSale cur_details = new SessionPaymentSale()
                {
                    amount = row.Field<decimal>("total")
                    ,
                    payment_type = cur_payment_type
                    ,
                    is_return = Convert.ToBoolean(row.Field<Int16>("return_operation"))
                };
                counters.Add(cur_details);
            }
            return counters.ToArray();
        }
        /// <summary>
        /// Reads the session's cash totals (sales, returns, cash in and out, change in and out)
        /// from CASH_PAYMENTS_TION_VIEW_V2.
        /// </summary>
        private CashOprPaymentAmount _GetSessionBalance(string session_uuid)
        {
            System.Data.DataTable result = _ExecuteQueryTable("select * from CASH_PAYMENTS_TION_VIEW_V2 where cash_session_uuid = '" + _EscapeSqlLiteral(session_uuid) + "'");
            if (ErrorNo > 0) return null;
            if (result == null) return null;
            // Any row count other than one, zero included, becomes error 1011, which
            // PrintSessionXReportCheque then shows in a message box.
            if (result.Rows.Count != 1) { ErrorNo = 1011; ErrorDescription = "Filter CASH_PAYMENTS_TION_VIEW_V2. Rows.Count!=1"; return null; }

            return new CashOprPaymentAmount()
            {
                opr_sale = result.Rows[0].Field<decimal>("opr_sale"),
                opr_retun = result.Rows[0].Field<decimal>("opr_retun"),
                opr_cash_in = result.Rows[0].Field<decimal>("opr_cash_in"),
                opr_cash_out = result.Rows[0].Field<decimal>("opr_cash_out"),
                opr_change_out = result.Rows[0].Field<decimal>("opr_change_out"),
                opr_change_in = result.Rows[0].Field<decimal>("opr_change_in")
            };
        }
        /// <summary>
        /// Collects five inputs in a fixed order: session, sale counters, sale details, payment
        /// sums and cash totals. Each step is followed by an ErrorNo check, so the first failure
        /// shows a message box and stops before anything is printed. The session is looked up by
        /// the given uuid, and the close-session template is used.
        /// </summary>
        public bool PrintSessionXReportCheque(string session_uuid)
        {
            if (Setting.device_management == null) return false;
            if (!Setting.device_management.IsPrinterActive) return false;

            try
            {

                // A null result with ErrorNo still 0 is not stopped here and reaches the cheque as
                // a null session.
                CashSession session = GetCashSession(session_uuid);
                if (ErrorNo > 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(new SybeTo.Models.Errors.Error(ErrorNo, ErrorDescription).ToString());
                    return false;
                }

                SaleCounter[] sale_counters = _GetSessionSaleCounters(session_uuid);
                if (ErrorNo > 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(new SybeTo.Models.Errors.Error(ErrorNo, ErrorDescription).ToString());
                    return false;
                }

                SaleDetails[] sale_details = _GetSessionSaleDetails(session_uuid);
                if (ErrorNo > 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(new SybeTo.Models.Errors.Error(ErrorNo, ErrorDescription).ToString());
                    return false;
                }

                SessionPaymentSale[] payment_sales = _GetSessionPaymentSales(session_uuid);
                if (ErrorNo > 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(new SybeTo.Models.Errors.Error(ErrorNo, ErrorDescription).ToString());
                    return false;
                }

                CashOprPaymentAmount cash_total = _GetSessionBalance(session_uuid);
                if (ErrorNo > 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(new SybeTo.Models.Errors.Error(ErrorNo, ErrorDescription).ToString());
                    return false;
                }

                Cheques.PersistentSessionReportCheque cheque = new Cheques.PersistentSessionReportCheque();
                cheque.session = session;
                cheque.sale_counters = sale_counters;
                cheque.sale_details = sale_details;
                cheque.payment_sale = payment_sales;
                cheque.cash_total = cash_total;
                cheque.ChequePath = Setting.device_management.CloseSessionReportChequePath;

                if (cheque.Print()) return true;

                return false;
            }
            catch (Exception s)
            {
                string error = s.Message;
                return false;
            }
        }
        //---------End Cheques-------------------------------------
        //-------------USER------------------------------------------------
        public UserAuth CheckUser(string _login, string _pswd)
        {
            // The login is escaped; the password is concatenated with an empty string so that null
            // is hashed as an empty string, and only its MD5Hash goes into the query. Exactly one
            // matching row is required, so both no match and duplicate matches count as a failed
            // login.
            System.Data.DataTable result = _ExecuteQueryTable("select * from user_info where login='" + _EscapeSqlLiteral(_login) + "' and pass_md5='" + (_pswd + "").MD5Hash() + "'");
            if (ErrorNo > 0) return null;
            if (result == null) return null;
            if (result.Rows.Count != 1)
            {
                // The failed attempt is written to history with the login before ErrorNo 3008 and
                // a user-facing message are set.
                _SaveErrorToHistory("Auth error for: " + _login);
                ErrorNo = 3008;
                ErrorDescription = "Неверное имя пользователя или пароль.";
                return null;
            }

            UserAuth ua = new UserAuth()
            {
                id = result.Rows[0].Field<long>("id")
                ,
                name = result.Rows[0].Field<string>("name")
                ,
                language_code = result.Rows[0].Field<string>("language_code")
            };


            // Successful logins are also recorded, with the user id and the login.
            _SaveErrorToHistory("Auth user, id: " + ua.id + " , login:" + _login + "");

            return ua;
        }
        public void AddLogOut_ToHistory()
        {
            // Writes a logout entry that carries only the current managed thread id.
            _SaveErrorToHistory("Log out, thread id: " + System.Threading.Thread.CurrentThread.ManagedThreadId);
        }

        /// <summary>
        /// The only outcome is in ErrorNo: 3040 when no seller_info row has this id. Otherwise it
        /// is left as the query set it. _id is a long, so it is concatenated without escaping.
        /// </summary>
        public void CheckSeller(long _id)
        {
            System.Data.DataTable result = _ExecuteQueryTable("select * from seller_info where id='" + _id + "'");
            if (ErrorNo > 0) return;
            if (result == null) return;
            if (result.Rows.Count < 1)
            {
                ErrorNo = 3040;
                return;
            }

            System.Data.DataRow row = result.Rows[0];

        }

        //-------------End USER------------------------------------------
        //-------------CashBox--------------
        public void GetOperatingCash_Info(string machine_hash)
        {
            // Loads the till's settings by machine hash. Only an exact single match updates
            // SharedData and the POS name; zero or several rows leave the previous values and set
            // no error.
            System.Data.DataTable result = _ExecuteQueryTable("select * from hardware_info where machine_hash='" + _EscapeSqlLiteral(machine_hash) + "'");
            if (ErrorNo > 0) return;
            if (result == null) return;
            if (result.Rows.Count == 1)
            {
                // Field<long> throws if any of these ids is NULL in hardware_info. This method has
                // no catch, so the exception reaches its caller.
                SharedData.current_warehouse_id = result.Rows[0].Field<long>("warehouse_id");
                SharedData.current_point_id = result.Rows[0].Field<long>("point_info_id");
                SharedData.current_order_printer_id = result.Rows[0].Field<long>("order_printer_id");
                Global.Branch.SetPOSName(result.Rows[0].Field<string>("name"));
            }
        }
        /// <summary>
        /// Opens a cash session for this till (POS reference) and the logged-in user: a
        /// cash_sessions row with the start time and the opening cash, which is what the till's
        /// last closed session left in the drawer. Returns the new session uuid, or null with
        /// ErrorNo set (3001 when the till already has an open session).
        /// </summary>
        public async Task<string> CashSessionOpen()
        {
            // The permission check runs before ClearError, so whatever CheckPermission leaves in
            // ErrorNo is not wiped on a denied request.
            if (!CheckPermission(PermissionEnum.doc_session_open))
                return null;

            ClearError();
            // A quick pre-check for an already open session on this till. The INSERT below repeats
            // the test atomically, so this one only avoids touching the register needlessly.
            System.Data.DataTable open = _SessionQuery("SELECT uuid FROM cash_sessions WHERE operating_cash_id = @p0 AND closed = 0 AND deleted = 0", Global.Branch.GetPOSRef());
            if (open == null) return null;
            if (open.Rows.Count > 0)
            {
                ErrorNo = 3001;
                ErrorDescription = "";
                return null;
            }

            // As in Session_OpenAsync: the register is initialised and its daily report opened
            // before anything is written.
            if (Setting.device_management != null && Setting.device_management.IsVCRActive)
            {
                // The register is initialised first; any non-zero error code is copied into
                // ErrorNo and aborts before the database is written.
                SybeTo.Persistents.VCR.VCRPersistent vcrPersistent = new SybeTo.Persistents.VCR.VCRPersistent();
                await vcrPersistent.SendCommandAsync(null, SybeTo.Models.VCR.MethodsEnum.Sys_Initialize);
                if (vcrPersistent.ErrorNo != 0)
                {
                    ErrorNo = vcrPersistent.ErrorNo;
                    ErrorDescription = vcrPersistent.ErrorDescription;
                    return null;
                }
                if (Setting.device_management.IsSessionOpenCloseZReport)
                {
                    await vcrPersistent.SendCommandAsync(null, SybeTo.Models.VCR.MethodsEnum.ZReport_Open);
                    // A ZReport_Open result of 6001 is tolerated; any other non-zero code aborts
                    // the open.
                    if (vcrPersistent.ErrorNo != 0 && vcrPersistent.ErrorNo != 6001)
                    {
                        ErrorNo = vcrPersistent.ErrorNo;
                        ErrorDescription = vcrPersistent.ErrorDescription;
                        return null;
                    }
                }
            }

            // The new uuid is bound as @p0. Selecting from rdb$database yields at most one row, so
            // at most one session is inserted. code counts every session of the till, deleted and
            // open ones included: with 4 existing rows the new code is 5. start_amount is the
            // close_amount of the latest closed session, or 0 when there is none.
            string uuid = Guid.NewGuid().ToString();
            // The code numbers the till's sessions; the NOT EXISTS keeps a second open session out.
            int added = _SessionExecute("INSERT INTO cash_sessions (uuid, code, operating_cash_id, start_date, start_user_id, start_amount, closed, last_update, modified) "
                + "SELECT @p0, (SELECT COUNT(*) + 1 FROM cash_sessions WHERE operating_cash_id = @p1), @p1, CURRENT_TIMESTAMP, @p2, "
                + "COALESCE((SELECT FIRST 1 close_amount FROM cash_sessions WHERE operating_cash_id = @p1 AND closed = 1 AND deleted = 0 ORDER BY close_date DESC), 0), "
                + "0, CURRENT_TIMESTAMP, 1 FROM rdb$database "
                + "WHERE NOT EXISTS (SELECT 1 FROM cash_sessions WHERE operating_cash_id = @p1 AND closed = 0 AND deleted = 0)",
                uuid, Global.Branch.GetPOSRef(), Global.Branch.GetUserId());
            // _SessionExecute returns -1 on failure with ErrorNo set to 1000 (no local_db
            // settings) or 1005 (driver error).
            if (ErrorNo > 0) return null;
            // Zero rows means the NOT EXISTS test failed, that is, another open session appeared
            // after the pre-check; this is reported with the same 3001.
            if (added != 1)
            {
                ErrorNo = 3001;
                ErrorDescription = "";
                return null;
            }
            return uuid;
        }

        /// <summary>
        /// Closes this till's open cash session: end time, closing user and the closing cash
        /// (opening cash + cash sales - change - cash returns + cash in - cash out, from
        /// CASH_PAYMENTS_TION_VIEW_V2). Returns the closed session's uuid, or null with ErrorNo
        /// set (3002 when no session is open).
        /// </summary>
        public async Task<string> CashSessionClose()
        {
            // As in Session_CloseAsync, closing is governed by the Z report right.
            if (!CheckPermission(PermissionEnum.session_z_report))
                return null;

            // Cleared only after the permission check, matching CashSessionOpen.
            ClearError();
            // When the query finds several open rows, only the first returned row's uuid is
            // closed.
            System.Data.DataTable open = _SessionQuery("SELECT uuid FROM cash_sessions WHERE operating_cash_id = @p0 AND closed = 0 AND deleted = 0", Global.Branch.GetPOSRef());
            if (open == null) return null;
            if (open.Rows.Count <= 0)
            {
                ErrorNo = 3002;
                ErrorDescription = "";
                return null;
            }
            string uuid = open.Rows[0].Field<string>("uuid");

            // Unlike opening, no Sys_Initialize is sent; only ZReport_Close, and only when both
            // the register and the open/close Z report setting are on. A 6001 result is tolerated
            // again.
            if (Setting.device_management != null && Setting.device_management.IsVCRActive && Setting.device_management.IsSessionOpenCloseZReport)
            {
                SybeTo.Persistents.VCR.VCRPersistent vcrPersistent = new SybeTo.Persistents.VCR.VCRPersistent();
                await vcrPersistent.SendCommandAsync(null, SybeTo.Models.VCR.MethodsEnum.ZReport_Close);
                if (vcrPersistent.ErrorNo != 0 && vcrPersistent.ErrorNo != 6001)
                {
                    ErrorNo = vcrPersistent.ErrorNo;
                    ErrorDescription = vcrPersistent.ErrorDescription;
                    return null;
                }
            }

            // close_amount is start_amount + sale - change_out - return + change_in + cash_in -
            // cash_out, or start_amount alone when the view has no row. Example: 100 + 500 - 20 -
            // 30 + 0 + 50 - 40 = 560. The closed = 0 guard makes a concurrent close update no
            // rows.
            int closed = _SessionExecute("UPDATE cash_sessions s SET s.closed = 1, s.close_date = CURRENT_TIMESTAMP, s.close_user_id = @p1, "
                + "s.close_amount = s.start_amount + COALESCE((SELECT v.opr_sale - v.opr_change_out - v.opr_retun + v.opr_change_in + v.opr_cash_in - v.opr_cash_out "
                + "FROM cash_payments_tion_view_v2 v WHERE v.cash_session_uuid = s.uuid), 0), "
                + "s.last_update = CURRENT_TIMESTAMP, s.modified = 1 WHERE s.uuid = @p0 AND s.closed = 0",
                uuid, Global.Branch.GetUserId());
            if (ErrorNo > 0) return null;
            // No row updated means the session was closed between the lookup and the UPDATE,
            // reported as 3002.
            if (closed != 1)
            {
                ErrorNo = 3002;
                ErrorDescription = "";
                return null;
            }
            return uuid;
        }

        /// <summary>
        /// Runs a select on the local database with its values as parameters @p0, @p1 ...; null
        /// with ErrorNo set on failure.
        /// </summary>
        private System.Data.DataTable _SessionQuery(string sql, params object[] values)
        {
            // The table is filled by the adapter inside _SessionRun and returned only when the run
            // did not fail.
            System.Data.DataTable table = new System.Data.DataTable();
            return _SessionRun(sql, values, table) < 0 ? null : table;
        }

        /// <summary>
        /// Runs a statement on the local database with its values as parameters @p0, @p1 ... in
        /// its own transaction; the number of rows it touched, -1 with ErrorNo set on failure.
        /// </summary>
        private int _SessionExecute(string sql, params object[] values)
        {
            return _SessionRun(sql, values, null);
        }

        private int _SessionRun(string sql, object[] values, System.Data.DataTable table)
        {
            ClearError();
            // Without local database settings, it fails with 1000 before building any connection
            // string.
            if (Setting.connection == null || Setting.connection.local_db == null)
            {
                ErrorNo = 1000;
                ErrorDescription = "";
                return -1;
            }
            FbConnectionStringBuilder builder = new FbConnectionStringBuilder()
            {
                DataSource = Setting.connection.local_db.data_source,
                Port = Setting.connection.local_db.port,
                Database = Setting.connection.local_db.database,
                UserID = Setting.connection.local_db.user_id,
                Password = Setting.connection.local_db.password,
                Dialect = 3
            };
            try
            {
                using (FbConnection connection = new FbConnection(builder.ConnectionString))
                {
                    connection.Open();
                    using (FbTransaction transaction = connection.BeginTransaction(IsolationLevel.ReadCommitted))
                    using (FbCommand command = new FbCommand(sql, connection, transaction))
                    {
                        for (int i = 0; i < values.Length; i++)
                            command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                        int result;
                        // A supplied table selects the query path, where the result is the row
                        // count Fill added. Without one, ExecuteNonQuery returns the number of
                        // rows affected.
                        if (table != null)
                        {
                            using (FbDataAdapter adapter = new FbDataAdapter(command))
                                result = adapter.Fill(table);
                        }
                        else
                        {
                            result = command.ExecuteNonQuery();
                        }
                        transaction.Commit();
                        return result;
                    }
                }
            }
            catch (FbException e)
            {
                // Driver errors become 1005 with the driver's message, and the -1 return lets both
                // wrappers signal failure.
                ErrorNo = 1005;
                ErrorDescription = e.Message;
                return -1;
            }
        }
        /// <summary>
        /// Finds the current session of SharedData.user_id. It needs exactly one row, otherwise
        /// 1011, and builds the starting user and the session from that row.
        /// </summary>
        public CashSessionCurrent GetCurrentCashSession()
        {
            // user_id is numeric and concatenated directly; the quote escaping is only used for
            // string values.
            System.Data.DataTable result = _ExecuteQueryTable("select * from cash_session_current_view where user_info_id=" + SharedData.user_id + "");
            if (ErrorNo > 0) return null;
            if (result == null) return null;
            if (result.Rows.Count != 1)
            {
                ErrorNo = 1011;
                ErrorDescription = "Filter cash_session_current_view. Rows.Count!=1";
                return null;
            }

            // can_authorize is read as object and converted, so any numeric column type works.
            // Both the user's and the session's last_update come from the same last_modif column.
            User start_user = new User()
            {
                id = result.Rows[0].Field<long>("id_user_info")
                ,
                name = result.Rows[0].Field<string>("user_info_name")
                ,
                login = result.Rows[0].Field<string>("user_info_login")
                ,
                can_authorize = Convert.ToBoolean(result.Rows[0].Field<object>("can_authorize"))
                ,
                language_code = result.Rows[0].Field<string>("language_code")
                ,
                last_update = result.Rows[0].Field<DateTime>("last_modif")
            };

            // sync_status is cast directly from its integer column to SyncStatus, so an unknown
            // number becomes an unnamed enum value without an error. closed is converted from a
            // small integer.
            CashSessionCurrent cash_session = new CashSessionCurrent()
            {
                uuid = result.Rows[0].Field<string>("uuid")
                ,
                code = result.Rows[0].Field<string>("code")
                ,
                start_date = result.Rows[0].Field<DateTime>("start_date")
                ,
                start_user = start_user
                ,
                start_amount = result.Rows[0].Field<decimal>("start_amount")
                ,
                closed = Convert.ToBoolean(result.Rows[0].Field<Int16>("closed"))
                ,
                last_update = result.Rows[0].Field<DateTime>("last_modif")
                ,
                sync_status = (SyncStatus)result.Rows[0].Field<int>("sync_status")
            };
            // Every successful call overwrites this static field; error paths return earlier and
            // leave the previous session in place.
            SessionReportCheque._current_session = cash_session;
            return cash_session;
        }


        //-----------End CashBox------------
    }
}

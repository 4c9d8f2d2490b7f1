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
            if (Setting.device_management == null) return false;
            if (!Setting.device_management.IsPrinterActive) return false;

            try
            {

                Cheques.PersistentOpenCashBox cheque = new Cheques.PersistentOpenCashBox();
                if (cheque.Open()) return true;

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool PrintDelayedPositionsCheque(string document_uuid, DocSale doc_sale = null, StockOperation[] positions = null, DocPaymentTMP[] payments = null)
        {
            if (Setting.device_management == null) return false;
            if (!Setting.device_management.IsPrinterActive) return false;

            try
            {
                if (positions == null) positions = GetStockOperations_TMP(document_uuid);
                if (payments == null) payments = GetDocPayment_TMP(document_uuid);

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
        public bool PrintPositionsCheque(string document_uuid, DocSale doc_sale = null, StockOperation[] positions = null, DocPaymentTMP[] payments = null)
        {
            if (Setting.device_management == null) return false;
            if (!Setting.device_management.IsPrinterActive) return false;

            try
            {
                if (positions == null) positions = GetStockOperations_REF(document_uuid);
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
        public bool PrintOpenSessionReportCheque()
        {
            if (Setting.device_management == null) return false;
            if (!Setting.device_management.IsPrinterActive) return false;

            try
            {
                CashSessionCurrent session = GetCurrentCashSession();
                if (ErrorNo > 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(new SybeTo.Models.Errors.Error(ErrorNo, ErrorDescription).ToString());
                    return false;
                }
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

        private static string _EscapeSqlLiteral(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        private SaleCounter[] _GetSessionSaleCounters(string session_uuid)
        {
            System.Data.DataTable result = _ExecuteQueryTable("select * from SALE_COUNTER_VIEW where cash_session_uuid = '" + _EscapeSqlLiteral(session_uuid) + "'");
            if (ErrorNo > 0) return null;
            if (result == null) return null;

            List<SaleCounter> counters = new List<SaleCounter>();
            foreach (System.Data.DataRow row in result.Rows)
            {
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
        private CashOprPaymentAmount _GetSessionBalance(string session_uuid)
        {
            System.Data.DataTable result = _ExecuteQueryTable("select * from CASH_PAYMENTS_TION_VIEW_V2 where cash_session_uuid = '" + _EscapeSqlLiteral(session_uuid) + "'");
            if (ErrorNo > 0) return null;
            if (result == null) return null;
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
        public bool PrintSessionXReportCheque(string session_uuid)
        {
            if (Setting.device_management == null) return false;
            if (!Setting.device_management.IsPrinterActive) return false;

            try
            {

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
            System.Data.DataTable result = _ExecuteQueryTable("select * from user_info where login='" + _EscapeSqlLiteral(_login) + "' and pass_md5='" + (_pswd + "").MD5Hash() + "'");
            if (ErrorNo > 0) return null;
            if (result == null) return null;
            if (result.Rows.Count != 1)
            {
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


            _SaveErrorToHistory("Auth user, id: " + ua.id + " , login:" + _login + "");

            return ua;
        }
        public void AddLogOut_ToHistory()
        {
            _SaveErrorToHistory("Log out, thread id: " + System.Threading.Thread.CurrentThread.ManagedThreadId);
        }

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
            System.Data.DataTable result = _ExecuteQueryTable("select * from hardware_info where machine_hash='" + _EscapeSqlLiteral(machine_hash) + "'");
            if (ErrorNo > 0) return;
            if (result == null) return;
            if (result.Rows.Count == 1)
            {
                SharedData.current_warehouse_id = result.Rows[0].Field<long>("warehouse_id");
                SharedData.current_point_id = result.Rows[0].Field<long>("point_info_id");
                SharedData.current_order_printer_id = result.Rows[0].Field<long>("order_printer_id");
                Global.Branch.SetPOSName(result.Rows[0].Field<string>("name"));
            }
        }
        public async Task<string> CashSessionOpen()
        {
            return null;
        }
        public async Task<string> CashSessionClose()
        {
            return null;
        }
        public CashSessionCurrent GetCurrentCashSession()
        {
            System.Data.DataTable result = _ExecuteQueryTable("select * from cash_session_current_view where user_info_id=" + SharedData.user_id + "");
            if (ErrorNo > 0) return null;
            if (result == null) return null;
            if (result.Rows.Count != 1)
            {
                ErrorNo = 1011;
                ErrorDescription = "Filter cash_session_current_view. Rows.Count!=1";
                return null;
            }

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
            SessionReportCheque._current_session = cash_session;
            return cash_session;
        }


        //-----------End CashBox------------
    }
}

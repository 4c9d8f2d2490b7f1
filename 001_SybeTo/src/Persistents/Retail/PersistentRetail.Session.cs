/*
 * Opens and closes the retail cash-register session for the current POS against an Oracle database
 * and, when settings enable it, a fiscal device reached through VCRPersistent. Both async methods
 * first check a permission and then reset the shared ErrorNo and ErrorDescription. They report
 * failure by returning null after copying the error number and text from the connection or the
 * device into those fields. Each database write runs in its own Begin_Trans/Commit_Trans pair with
 * RollBack_Trans on failure, and device commands are sent before the write, so a device error
 * stops the session change. On success each method returns the session id as a string.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Newtonsoft.Json;
using SybeTo.Global;
using SybeTo.Global.Settings;
using SybeTo.Models.Retail;
using SybeTo.Persistents.VCR;
using SybeTo.Utils;
using System.Data;
using SybeTo.Models.Promo;
using Newtonsoft.Json.Linq;
using System;
using DevExpress.XtraGrid.Columns;
using Microsoft.AspNet.SignalR.Client;
using DevExpress.XtraBars;
using SybeTo.Models;
using DevExpress.XtraPrinting;
using System.Management;
using System.Linq;
using System.Threading.Tasks;
using SybeTo.Models.VCR;

namespace SybeTo.Persistents.Retail
{
    public partial class PersistentRetail
    {
        /// <summary>
        /// Permission identifiers passed to CheckPermission. The numbers are explicit and not
        /// sequential, so each member must keep its assigned value, not its position.
        /// </summary>
        public enum PermissionEnum
        {
            doc_session_open = 369,
            session_z_report = 370,
            session_x_report = 371,
            cash_operation_select = 372,
            cash_operation_income = 373,
            cash_operation_outcome = 374,
            cash_setting = 375,
            card_select = 376,
            stock_opr_select_in_return = 377,
            stock_opr_percent_discount = 378,
            stock_opr_price_discount = 379,
            stock_opr_row_percent_discount = 380,
            doc_sale_status_delay_sale = 381,
            doc_sale_status_restore_sale = 382,
            doc_sales_status_select_closed = 383,
            doc_sale_set_return = 384,
            stock_opr_row_edit = 385,
            stock_opr_row_set_quantity = 386,
            stock_opr_row_storno = 387,
            doc_sale_status_cancel_sale = 388,
            doc_payment_row_storno = 389,
            doc_sale_status_delay_payment = 390,
            open_cash_box = 391,
            retail_customer_card_select = 460,
            retail_customer_card_add = 232,
            retail_customer_add = 219,
            retail_cash_report_select = 471,
            item_quantity_select = 401,
            item_last_cost_view = 615,
            doc_order_delivery_select = 477, //Xətdaşıma sifarişlərinin siyahısına baxa bilər
            doc_order_delivery_edit = 479, //Xətdaşıma sifarişlərində edit edə bilər
            retail_order_delivery_opr_edit = 488, //RETAIL pəncərəsində Xətdaşıma sifarişlərə əməliyyatları dəyişdirə və silə bilər
            prms_retail_cash_cheque_percent_allowance = 70, // 7 Cəmi Cekə Endirim(faiz) Vermək
            prms_retail_cash_cheque_price_allowance = 71, // 7 Cəmi Cekə Endirim(məbləğ) Vermək
            prms_retail_cash_position_percent_allowance = 88, // 8 Mövqeyə Endirim(faiz) Vermək
            prms_retail_cash_manual_bonus_withdraw = 102, // 10 Əllə Bonus Hesabdan silmə
            pos_administration = 505, //POS idarəçilik menyusunu görə bilərsə süzgəc dəyərini dəyişmək və profillə işləmək olar
            prms_retail_cash_price_type_change = 609
        }


        /// <summary>
        /// Returns the new session id as a GUID string. It returns null with ErrorNo set when the
        /// permission check fails, a business day is still open for this POS, the device fails, or
        /// the insert fails.
        /// </summary>
        public async Task<string> Session_OpenAsync()
        {
            // This returns before ClearError, so after a permission failure the error fields hold
            // whatever CheckPermission left in them.
            if (!CheckPermission(PermissionEnum.doc_session_open))
                return null;

            // The error fields are shared across calls on this instance, so they are reset here
            // before any later step can set them.
            ClearError();

            OracleConn conn = new OracleConn();
            if (!conn.Open_Conn())
            {
                ErrorNo = conn.Error_No;
                ErrorDescription = conn.Error_Desc;
                return null;
            }
            // The function result is read through GetDataTable, and any returned row is treated as
            // a business day that is still open for this POS id.
            conn.Sql = $"BEGIN :a := WELVOBEX.EOD_UTILS.GET_BUSINESS_DAY({CurrentSession.Instance.GetPosId()}); END;";

            DataTable dt = new DataTable();
            dt = conn.GetDataTable();

            if (conn.Error_No > 0)
            {
                ErrorNo = conn.Error_No;
                ErrorDescription = conn.Error_Desc;
                conn.Close_Conn();
                return null;
            }

            // A row here blocks opening. Error 3001 is set with an empty description, so callers
            // have to map the number to a message themselves.
            if (dt.Rows.Count > 0)
            {
                ErrorNo = 3001;
                ErrorDescription = "";
                conn.Close_Conn();
                return null;
            }

            // Device steps run before the database transaction, so a device failure leaves no
            // session row behind.
            if (Setting.device_management.IsVCRActive)
            {
                VCRPersistent vcrPersistent = new VCRPersistent();
                // Sys_Initialize must end with ErrorNo 0 for opening to continue; its response
                // value is not used.
                var response = await vcrPersistent.SendCommandAsync(null, MethodsEnum.Sys_Initialize);
                if (vcrPersistent.ErrorNo != 0)
                {
                    ErrorNo = vcrPersistent.ErrorNo;
                    ErrorDescription = vcrPersistent.ErrorDescription;
                    return null;
                }
                if (Setting.device_management.IsSessionOpenCloseZReport)
                {
                    await vcrPersistent.SendCommandAsync(null, MethodsEnum.ZReport_Open);
                    // Error 6001 from ZReport_Open is accepted like success and opening goes on;
                    // any other nonzero code aborts.
                    if (vcrPersistent.ErrorNo != 0 && vcrPersistent.ErrorNo != 6001)
                    {
                        ErrorNo = vcrPersistent.ErrorNo;
                        ErrorDescription = vcrPersistent.ErrorDescription;
                        return null;
                    }
                }
                vcrPersistent = null;
            }

            if (!conn.Begin_Trans())
            {
                ErrorNo = conn.Error_No;
                ErrorDescription = conn.Error_Desc;
                conn.Close_Conn();
                return null;
            }
            // The session id is generated on the client and passed into session_open, so the same
            // value can be returned without reading it back.
            var id = Guid.NewGuid();

            conn.Sql = $@"BEGIN welvobex.retail_sessions.session_open(
                                                              p_id => '{id.ToString()}',
                                                              p_pos_id => {CurrentSession.Instance.GetPosId()},
                                                              p_user_id => {CurrentSession.Instance.GetUserId()}
                                                              ); 
                                                            END;";

            // DoCommand reports failure only through Error_No, which is checked right away so the
            // transaction can be rolled back.
            conn.DoCommand();
            if (conn.Error_No != 0)
            {
                ErrorNo = conn.Error_No;
                ErrorDescription = conn.Error_Desc;
                conn.RollBack_Trans();
                conn.Close_Conn();
                return null;
            }

            if (!conn.Commit_Trans())
            {
                ErrorNo = conn.Error_No;
                ErrorDescription = conn.Error_Desc;
                conn.RollBack_Trans();
                conn.Close_Conn();
                return null;
            }
            conn.Close_Conn();
            return id.ToString();
        }

        /// <summary>
        /// Closes the open session of this POS and returns its id, or null with ErrorNo set. A
        /// session whose computed hours exceed SessionDuration is run through end-of-day processing
        /// first.
        /// </summary>
        public async Task<string> Session_CloseAsync()
        {
            // Closing is gated by the Z-report permission rather than a separate close permission.
            if (!CheckPermission(PermissionEnum.session_z_report))
                return null;

            ClearError();
            OracleConn conn = new OracleConn();
            if (!conn.Open_Conn())
            {
                ErrorNo = conn.Error_No;
                ErrorDescription = conn.Error_Desc;
                return null;
            }

            // Looks up the session by POS id. The first returned row must carry the buss_date,
            // open_time and id columns that are read further down.
            conn.Sql = $"BEGIN :a := welvobex.retail_utils.session_exists({CurrentSession.Instance.GetPosId()}); END;";

            DataTable dt = new DataTable();
            dt = conn.GetDataTable();

            if (conn.Error_No > 0)
            {
                ErrorNo = conn.Error_No;
                ErrorDescription = conn.Error_Desc;
                conn.Close_Conn();
                return null;
            }

            // No row means there is no open session, so error 3002 is set with an empty
            // description.
            if (dt.Rows.Count <= 0)
            {
                ErrorNo = 3002;
                ErrorDescription = "";
                conn.Close_Conn();
                return null;
            }

            // The Z report is closed on the device only when both the device and the open/close
            // Z-report setting are enabled. As when opening, error 6001 is tolerated.
            if (Setting.device_management.IsVCRActive && Setting.device_management.IsSessionOpenCloseZReport)
            {
                VCRPersistent vcrPersistent = new VCRPersistent();
                var response = await vcrPersistent.SendCommandAsync(null, MethodsEnum.ZReport_Close);
                if (vcrPersistent.ErrorNo != 0 && vcrPersistent.ErrorNo != 6001)
                {
                    ErrorNo = vcrPersistent.ErrorNo;
                    ErrorDescription = vcrPersistent.ErrorDescription;
                    return null;
                }
                vcrPersistent = null;
            }

            DateTime date = dt.Rows[0].Field<DateTime>("buss_date");
            // Hours from the business date to the open time, rounded up. Example: buss_date at
            // 00:00 and open_time at 10:20 give 10.33 hours, so hour is 11.
            int  hour = (int)Math.Ceiling((dt.Rows[0].Field<DateTime>("open_time") - date).TotalHours);
            var id = dt.Rows[0].Field<string>("id");

            // The test is strictly greater. With SessionDuration 11 the example above skips
            // do_eod, while 11.01 hours rounds up to 12 and runs it.
            if (hour > Setting.cash_settings.SessionDuration)
            {
                if (!conn.Begin_Trans())
                {
                    ErrorNo = conn.Error_No;
                    ErrorDescription = conn.Error_Desc;
                    conn.Close_Conn();
                    return null;
                }

                // do_eod commits in its own transaction, separate from the close_session
                // transaction below. An end-of-day that succeeds therefore stays committed even if
                // closing fails afterwards.
                conn.Sql = $"BEGIN welvobex.eod_utils.do_eod('{id}'); END;";

                conn.DoCommand();
                if (conn.Error_No != 0)
                {
                    ErrorNo = conn.Error_No;
                    ErrorDescription = conn.Error_Desc;
                    conn.RollBack_Trans();
                    conn.Close_Conn();
                    return null;
                }

                if (!conn.Commit_Trans())
                {
                    ErrorNo = conn.Error_No;
                    ErrorDescription = conn.Error_Desc;
                    conn.RollBack_Trans();
                    conn.Close_Conn();
                    return null;
                }
            }
            else
            {
                // On the shorter path session_exists is called again, this time with the quoted
                // session id instead of the POS id. Any returned row stops the close with error
                // 3016, and its description stays as cleared.
                conn.Sql = $"BEGIN :a := welvobex.retail_utils.session_exists('{id}'); END;";

                dt = new DataTable();
                dt = conn.GetDataTable();

                if (conn.Error_No > 0)
                {
                    ErrorNo = conn.Error_No;
                    ErrorDescription = conn.Error_Desc;
                    conn.Close_Conn();
                    return null;
                }

                if (dt.Rows.Count > 0)
                {
                    ErrorNo = 3016;
                    conn.Close_Conn();
                    return null;
                }
            }

            // Both paths reach this point on the same open connection, and close_session always
            // gets a transaction of its own.
            if (!conn.Begin_Trans())
            {
                ErrorNo = conn.Error_No;
                ErrorDescription = conn.Error_Desc;
                conn.Close_Conn();
                return null;
            }

            // Passes the current user id and the session id read from the first lookup.
            conn.Sql = $"BEGIN welvobex.eod_utils.close_session({CurrentSession.Instance.GetUserId()}, '{id}'); END;";

            conn.DoCommand();
            if (conn.Error_No != 0)
            {
                ErrorNo = conn.Error_No;
                ErrorDescription = conn.Error_Desc;
                conn.RollBack_Trans();
                conn.Close_Conn();
                return null;
            }

            if (!conn.Commit_Trans())
            {
                ErrorNo = conn.Error_No;
                ErrorDescription = conn.Error_Desc;
                conn.RollBack_Trans();
                conn.Close_Conn();
                return null;
            }
            conn.Close_Conn();
            // Returns the id from the first lookup, the same value that was sent to do_eod or
            // session_exists and to close_session.
            return id;
        }
    }
}

/*
 * Shows cash sessions in a read-only grid and acts on the focused row. The constructor creates one
 * PersistentRetail instance that every handler uses, and its ErrorNo and ErrorDescription are read
 * after calls to report failures. On Load, captions are localized first and then sessions are
 * loaded. The hidden id column of the focused row feeds the OK button, which opens the session's
 * closed cheque list after a permission check, and the print button, which prints the session's
 * X-report.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;


using SybeTo.Models.Retail;
using SybeTo.Models.Errors;
using SybeTo.Global;
using SybeTo.Forms;

namespace SybeTo.Forms.main
{
    public partial class frm_sessions : frm_base
    {
        Persistents.Retail.PersistentRetail persistent_retail;
        public frm_sessions()
        {
            API.DevExpressLocal.of_load_localization();
            InitializeComponent();

            // The form's result stays Cancel unless other code changes it.
            DialogResult = DialogResult.Cancel;
            persistent_retail = new Persistents.Retail.PersistentRetail();
            InitializeForm();
        }

        #region private Method

        private void LocalizeForm()
        {
            page_name.Text = Languages.GetValue("Окно текущих смен");

            col_code.Caption = Languages.GetValue("Code");
            col_created_at.Caption = Languages.GetValue("Opened");
            col_opened_by.Caption = Languages.GetValue("Opened by");
            col_start_amount.Caption = Languages.GetValue("Start amount");
            col_closed_at.Caption = Languages.GetValue("Closed");
            col_closed_by.Caption = Languages.GetValue("Closed by");
            col_end_amount.Caption = Languages.GetValue("End amount");
            col_status.Caption = Languages.GetValue("Status");

            btn_print.ToolTip = Languages.GetValue("Print X-report");
            btn_cancel.Text = Languages.GetValue("Close");
            btn_up.ToolTip = Languages.GetValue("Up");
            btn_down.ToolTip = Languages.GetValue("Down");
            btn_ok.Text = Languages.GetValue("Change");

        }

        private void LoadCashSessions()
        {

            CashSession[] items = persistent_retail.GetCashSessions();
            // An ErrorNo above zero means the load failed; the message is shown and the grid keeps
            // its previous data source.
            if(persistent_retail.ErrorNo > 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show((new Error(persistent_retail.ErrorNo, persistent_retail.ErrorDescription)).ToString());
                return;
            }

            view.BeginUpdate();
            gridControl.BeginUpdate();
            gridControl.DataSource = items;
            gridControl.EndUpdate();
            // Setting the sort order on created_at puts the newest session on top, and doing it
            // before view.EndUpdate lets the grid redraw once.
            col_created_at.SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
            view.EndUpdate();

        }

        #endregion private Method

        #region private Event

        private void frm_sessions_Load(object sender, EventArgs e)
        {
            LocalizeForm();
            LoadCashSessions();
        }

        private void form_ok_btnClick(object sender, EventArgs e)
        {
            // col_data_id is not visible but is bound to "id", so the value is still readable; it
            // is null when no row is focused, for example when the grid is empty.
            object arg_data_id = view.GetFocusedRowCellValue(col_data_id);
            if (arg_data_id == null)
            {
                return;
            }

            String data_id = arg_data_id.ToString();
            if (String.IsNullOrWhiteSpace(data_id))
            {
                return;
            }

            if (!persistent_retail.CheckPermission(Persistents.Retail.PersistentRetail.PermissionEnum.doc_sales_status_select_closed))
            {
                // The error shown here is whatever persistent_retail recorded during the
                // permission check.
                DevExpress.XtraEditors.XtraMessageBox.Show((new Error(persistent_retail.ErrorNo, persistent_retail.ErrorDescription)).ToString());
                return;
            }

            frm_closed_cheque_list frm_closed_cheque_list = new frm_closed_cheque_list(data_id, true);
            frm_closed_cheque_list.ShowDialog();

        }

        private void form_print_btnClick(object sender, EventArgs e)
        {
            // This null check keeps the ToString call below from failing when no row is focused.
            if (view.GetFocusedRowCellValue(col_data_id) == null)
            {
                return;
            }

            persistent_retail.PrintSessionXReportCheque(view.GetFocusedRowCellValue(col_data_id).ToString());
        }

        private void btn_up_Click(object sender, EventArgs e)
        {
            // Data rows run from 0 to DataRowCount - 1; with the first row focused, 0 - 1 < 0, so
            // focus stays put.
            if (view.FocusedRowHandle - 1 < 0)
            {
                return;
            }

            view.FocusedRowHandle = (view.FocusedRowHandle - 1);
        }

        private void btn_down_Click(object sender, EventArgs e)
        {
            // With 5 rows and row 4 focused, 4 + 1 >= 5, so the last row stays focused.
            if (view.FocusedRowHandle + 1 >= view.DataRowCount)
            {
                return;
            }

            view.FocusedRowHandle = (view.FocusedRowHandle + 1);

        }

        #endregion private Event

    }
}

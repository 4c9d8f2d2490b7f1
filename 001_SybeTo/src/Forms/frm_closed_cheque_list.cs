/*
 * Lists closed sale documents for one session in a master grid and, as the focused row changes,
 * loads that document's stock positions and payments into two detail grids. On Load, captions are
 * localized and LoadMasterGrid fills the master grid from PersistentRetail, enabling the
 * navigation and receipt buttons only when rows come back. FocusedRowChanged clears both detail
 * grids, reads the document uuid and status from hidden master columns, and refetches positions
 * and payments through the same persistence object, checking its ErrorNo after each call. The
 * receipt button either sends a duplicate command through the VCR service, when that device is
 * active and the sale has a VCR uuid, or calls PrintPositionsCheque. Row and cell style handlers
 * tint annulled positions and rows with a cash amount, and mark negative quantities and paid
 * amounts in red.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using SybeTo.Global;
using SybeTo.Global.Settings;
using SybeTo.Models.Retail;
using SybeTo.Persistents.Retail;
using SybeTo.Persistents.VCR;
using DevExpress.XtraTreeList.Nodes;
using SybeTo.Models.Errors;
using SybeTo.Models.VCR;

namespace SybeTo.Forms
{
    public partial class frm_closed_cheque_list : frm_base
    {
        public string uuid_ { get; private set; }
        /// <summary>
        /// One PersistentRetail instance serves every load and the print path; its ErrorNo and
        /// ErrorDescription are read right after each call to judge that call.
        /// </summary>
        private readonly PersistentRetail _persist;
        /// <summary>
        /// Passed unchanged to GetClosedDocSales; an empty string when the caller gives no session.
        /// </summary>
        private string _session_uuid;
        /// <summary>
        /// Forwarded as the second argument of GetClosedDocSales.
        /// </summary>
        private bool _and_canceled;

        public frm_closed_cheque_list(string _session_uuid = "", bool _and_canceled = false)
        {
            InitializeComponent();
            // OK is hidden and DialogResult is preset to Cancel, so closing the form reports
            // Cancel unless something else sets DialogResult.
            btn_ok.Hide();
            DialogResult = DialogResult.Cancel;
            _persist = new PersistentRetail();
            this._session_uuid = _session_uuid;
            // _and_canceled is assigned after InitializeForm, but it is only read in
            // LoadMasterGrid, which runs on Load, so the value is in place by then.
            this.InitializeForm();
            this._and_canceled = _and_canceled;
        }

        private void frm_closed_cheque_list_Load(object sender, EventArgs e)
        {
            // Captions are set before data is bound, so the grid is first shown with localized
            // headers.
            SetLanguage();
            LoadMasterGrid();
        }

        #region [ SetLanguage() ] - uzivatelske nastaveni jazyka
        /// <summary>
        /// Uzivatelske nastaveni jazyka
        /// </summary>
        private void SetLanguage()
        {
            // nastavíme titulek formuláře
            page_name.Text = Languages.GetValue("8CFD8A87-3961-4427-9EC3-C3D9BBA45B6A");//Списък Приключени Клиенти
            // Each caption is replaced by Languages.GetValue for a fixed key; the trailing comment
            // gives the text the key corresponds to.
            bill_no.Caption = Languages.GetValue("AF7DA913-33FC-4224-BB3E-B4F4FBC73E38");//Рег. №
            date_open.Caption = Languages.GetValue("691CAA9A-29FB-43FA-84E3-A201CC9E4E20");//Дата/Време
            date_close.Caption = Languages.GetValue("4E1B7C2A-9D3F-4A6B-8E21-5C7F0B9D3A14");//Дата Затваряне
            doc_type_txt.Caption = Languages.GetValue("E073D79D-1530-41B6-A45F-821DF8BBAE28");//Документ
            sale_price.Caption = Languages.GetValue("CAA5E1B5-E90F-41B8-8224-CB6C9803EE13");//Всичко
            state.Caption = Languages.GetValue("AF7ABF01-6F38-4C52-B84F-C2E78AFFB538");//Статус
            sale_currency.Caption = Languages.GetValue("C2F26403-91F1-4A1C-9FEC-A865F08DAAFA");//sale_currency

            btn_cancel_fisc_receipt.ToolTip = Languages.GetValue("BF3669C3-F6A7-4D7E-85B5-B6812E4D0E3E");//Издаване на Сторно Фискален Бон
            btn_cancel.Text = Languages.GetValue("AD4E956F-E2AF-4582-BEE6-1C2FE2B3946F");//Изход
            btn_up.ToolTip = Languages.GetValue("65544EC8-0E29-4600-B39B-C9E6FB7FDFD3");//Назад
            btn_return_to_open_check.ToolTip = Languages.GetValue("C8958934-79A0-4CAC-86AD-50FBF8F1B88C");//Вратi в Касов Апарат
            edit_group.Text = Languages.GetValue("F7BAB4E6-ADD0-4A8B-BC76-2F88ED4D0400");//ДЕТАЙЛИ

            // Detail Grid
            nomenc_name2.Caption = Languages.GetValue("DD2D69C3-CB91-47D1-B67A-A6BDE77ED034");//Артикул
            nomenc_name.Caption = Languages.GetValue("6AE01251-76D3-4B20-A4B1-45FE210660C8");//СТОКА
            unit_id.Caption = Languages.GetValue("540E6CAE-EC93-449F-8610-7C5E2A08F781");//М.Е.д.
            discount_price.Caption = Languages.GetValue("6A37B689-2D4B-4E09-A275-F0E1FFBA083D");//Отстъпка
            trans_user_id.Caption = Languages.GetValue("7B0B4949-73B2-45DF-AE9A-352A9E4A4A08");//Потребител
            stock_batch_no.Caption = Languages.GetValue("3837CAFC-51FA-4333-B3DD-FED736123A34");//Партида
            secondary_user_id.Caption = Languages.GetValue("D78FA16E-154F-46CB-B354-7B6B2DD96568");//Помощник
            doc_type_text.Caption = Languages.GetValue("A2C94F17-6B3E-4D58-9F0A-1E7D2C6B8F35");//Вид
            total_for_pay.Caption = Languages.GetValue("7F3D1E9B-2A4C-4B6E-8D05-9C1A3E7F2B60");//total_for_pay
            original_price.Caption = Languages.GetValue("C5B8207E-3F1D-4E9A-B6C4-2D8F7A1E5C93");//original_price
            action_description.Caption = Languages.GetValue("1D6A9F3C-8E2B-47D5-A0F1-6B3C9E4D2A87");//action_description
            action_value.Caption = Languages.GetValue("9B4E2D7A-5C1F-4A38-B9E6-3F7D1C8A2E50");//action_value
            discount_id.Caption = Languages.GetValue("E8F1A36C-7D2B-4C95-8A4E-0B6D3F9C1E72");//discount_id
            action_id.Caption = Languages.GetValue("3A7C5E1D-9F4B-42E8-BD36-8E2A1F5C7D09");//action_id
            currency_id.Caption = Languages.GetValue("6C2E8B4F-1A9D-4F73-9E5B-7D0C3A6F8B21");//currency_id
            delete_user_id.Caption = Languages.GetValue("CE5F4E4D-D3E3-4E4A-9B67-E13EB390563E");//Анулирал
            state_text_col.Caption = Languages.GetValue("B1D73F9A-4E6C-48A2-9C5D-2F8B6E1A3D47");//Статус
            quantity.Caption = Languages.GetValue("EFA54BBD-F93C-4C2D-86E4-6970DB722D50");//Количество
            unit_price.Caption = Languages.GetValue("B29C29B4-499D-4F4A-AE35-A798406DAADD");//Ед. цена
            vat_percent.Caption = Languages.GetValue("E9D7E773-4614-466A-A195-3E2C75FC69B5");//% ват
            vat_amount.Caption = Languages.GetValue("907F2A2B-44CD-46FD-BB2A-03B8BCBB9BA6");//ват
            sale_amount.Caption = Languages.GetValue("3EDB21FB-D650-4348-8BAB-248C20C4F12E");//Сума

            // Payments Grid
            payment_name.Caption = Languages.GetValue("23B1784E-7093-41E6-96C3-E0578B57234F");//Начин на плащане
            amount_val.Caption = Languages.GetValue("128F7D2A-5C1C-49CB-AAF5-E79125E22FF4");//Платено
        }
        #endregion



        #region [ LoadMasterGrid() ] - Зареди Документ(заглавие) - приключени
        /// <summary>
        /// Зареди Документ(заглавие) - приключени
        /// </summary>
        private void LoadMasterGrid()
        {
            DocSale[] data = _persist.GetClosedDocSales(_session_uuid, _and_canceled);
            // On a persistence error the message is shown and binding is skipped, so the grid and
            // the buttons keep whatever state they had.
            if (_persist.ErrorNo > 0)
            {
                XtraMessageBox.Show(new SybeTo.Models.Errors.Error(_persist.ErrorNo, _persist.ErrorDescription).ToString());
                return;
            }
            // The data source and the sort change both happen inside BeginUpdate/EndUpdate, so the
            // view redraws once, newest date_open first.
            view_master.BeginUpdate();
            grid_master.BeginUpdate();
            grid_master.DataSource = data;
            grid_master.EndUpdate();
            date_open.SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
            view_master.EndUpdate();
            // Buttons are enabled only when data is non-null and non-empty; an empty result
            // disables all three.
            EnableDisableButtons(ArrayOpr.NotNullAndHasLength(data));
        }
        #endregion

        #region [ EnableDisableButtons() ] - Enable/Disable  Buttons
        /// <summary>
        /// Enable/Disable  Buttons
        /// </summary>
        private void EnableDisableButtons(bool val)
        {
            // Sets all three buttons together; FocusedRowChanged later overrides
            // btn_cancel_fisc_receipt per row status.
            btn_up.Enabled = val;
            btn_return_to_open_check.Enabled = val;
            btn_cancel_fisc_receipt.Enabled = val;
        }
        #endregion

        #region [ btn_up_Click() ] - Назад към Мастер Грида
        /// <summary>
        /// Назад към Мастер Грида
        /// </summary>
        private void btn_up_Click(object sender, EventArgs e)
        {
            // Moves focus one row up; data row handles run from 0, so at handle 0 nothing happens,
            // while handle 3 becomes 2.
            if (view_master.FocusedRowHandle - 1 >= 0)
            {
                view_master.FocusedRowHandle = view_master.FocusedRowHandle - 1;
            }
        }
        #endregion

        #region [ btnDown_Click() ] - Надолу към Мастер Грида
        /// <summary>
        /// Надолу към Мастер Грида
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            // Moves focus one row down; the designer attaches this handler to
            // btn_return_to_open_check. With DataRowCount 5, handle 4 stays put and handle 2
            // becomes 3.
            if (view_master.FocusedRowHandle + 1 < view_master.DataRowCount)
            {
                view_master.FocusedRowHandle = view_master.FocusedRowHandle + 1;
            }
        }
        #endregion

        #region[btnCancel_Click]
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // DialogResult remains Cancel as preset in the constructor.
            this.Close();
        }
        #endregion

        #region [ FiscalPrinterCancelReceipt() ] - Печата дубликат на бона
        /// <summary>
        /// Печата дубликат на бона
        /// </summary>
        private async void FiscalPrinterCancelReceipt(object sender, EventArgs e)
        {
            // Reads the hidden status column; null when no row is focused, and the method then
            // does nothing.
            object status = view_master.GetFocusedRowCellValue(state);
            if (status == null)
            {
                return;
            }
            // The value is cast straight to SaleStatus; only Closed documents go on to printing.
            if ((SaleStatus)status != SaleStatus.Closed)
            {
                new frm_message("Документа не е приключен!", this);
                return;
            }
            // card_id is bound to the field uuid, which is the document key used by every
            // persistence call below.
            object uuid = view_master.GetFocusedRowCellValue(card_id);
            if (uuid == null)
            {
                return;
            }
            string _uuid = uuid.ToString();
            if (string.IsNullOrWhiteSpace(_uuid))
            {
                return;
            }
            if (Setting.device_management.IsVCRActive)
            {
                string vcr_uuid = _persist.Get_VCR_Sale_uuid(_uuid);
                // A lookup error is shown but does not stop the method; an empty vcr_uuid then
                // falls through to PrintPositionsCheque.
                if (_persist.ErrorNo != 0)
                {
                    new frm_message(new Error(_persist.ErrorNo, _persist.ErrorDescription), this);
                }
                // A sale with no VCR uuid is printed through PrintPositionsCheque even though the
                // VCR is active.
                if (string.IsNullOrWhiteSpace(vcr_uuid))
                {
                    _persist.PrintPositionsCheque(_uuid);
                    return;
                }
                VCRPersistent SendPersistent = new VCRPersistent();
                ReceiptId Vrec = new ReceiptId();
                // The VCR id is sent in lower case.
                Vrec.id = vcr_uuid.ToLower();
                // The Receipt_Duplicate command is awaited, and success is judged only by
                // SendPersistent.ErrorNo.
                BaseResponseModel i2 = await SendPersistent.SendCommandAsync(Vrec, MethodsEnum.Receipt_Duplicate);
                if (SendPersistent.ErrorNo != 0)
                {
                    new frm_message(new Error(SendPersistent.ErrorNo, SendPersistent.ErrorDescription), this);
                }
                return;
            }
            // Without an active VCR, the document is printed through PrintPositionsCheque.
            _persist.PrintPositionsCheque(_uuid);
        }
        #endregion

        #region [ grid_master_FocusedRowChanged() ] -- Показва Бона  - приключени
        /// <summary>
        /// Показва Бона
        /// </summary>
        private void FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Both detail grids are cleared first, so a row without a uuid or status leaves them
            // empty instead of showing the previous document.
            grid_detail.DataSource = null;
            paymentsview.DataSource = null;
            object value = view_master.GetFocusedRowCellValue(card_id);
            if (value == null)
            {
                return;
            }
            string uuid = value.ToString();
            if (string.IsNullOrWhiteSpace(uuid))
            {
                return;
            }
            object status = view_master.GetFocusedRowCellValue(state);
            if (status == null)
            {
                return;
            }
            SaleStatus _status = (SaleStatus)status;
            // Re-enables or disables the receipt button for the focused row, so it matches the
            // status check in FiscalPrinterCancelReceipt.
            btn_cancel_fisc_receipt.Enabled = _status == SaleStatus.Closed;
            // The fetch runs synchronously on the UI thread; the loading panel is visible only for
            // its duration.
            view_detail.ShowLoadingPanel();
            StockOperation[] arrayPositions = _persist.GetStockOperations_REF(uuid, false);
            view_detail.HideLoadingPanel();
            // An error is reported but the method continues; a null or empty result leaves the
            // grid unbound from the clearing step above.
            if (_persist.ErrorNo > 0)
            {
                XtraMessageBox.Show(new SybeTo.Models.Errors.Error(_persist.ErrorNo, _persist.ErrorDescription).ToString());
            }
            if (ArrayOpr.NotNullAndHasLength(arrayPositions))
            {
                grid_detail.BeginUpdate();
                grid_detail.DataSource = arrayPositions;
                grid_detail.EndUpdate();
            }
            view_payments.ShowLoadingPanel();
            // Payments are fetched separately for the same uuid, and ErrorNo is checked again for
            // this call.
            DocPaymentTMP[] arrayPays = _persist.GetDocPayment_REF(uuid);
            view_payments.HideLoadingPanel();
            if (_persist.ErrorNo > 0)
            {
                XtraMessageBox.Show(new SybeTo.Models.Errors.Error(_persist.ErrorNo, _persist.ErrorDescription).ToString());
            }
            if (ArrayOpr.NotNullAndHasLength(arrayPays))
            {
                paymentsview.BeginUpdate();
                paymentsview.DataSource = arrayPays;
                paymentsview.EndUpdate();
            }
        }
        #endregion

        #region Summary
        private void grid_detail_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
        }

        private void grid_detail_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            ColumnView view = sender as ColumnView;
            // Only the quantity column gets custom text; its precision depends on the row's
            // unit_type.
            if (e.Column.FieldName == quantity.FieldName)
            {
                // int.MinValue marks a cell that has no list source row, so there is no unit_type
                // to read.
                if (e.ListSourceRowIndex != int.MinValue)
                {
                    // unit_type is read from the same source row through the hidden column, not
                    // from the displayed row handle.
                    UnitType tip = (UnitType)view.GetListSourceRowCellValue(e.ListSourceRowIndex, unit_type);
                    decimal qty = Convert.ToDecimal(e.Value);
                    // For example, 2.5 with non_pcs shows "2.500" and 3 with pcs shows "3"; any
                    // other unit type keeps the default text.
                    switch (tip)
                    {
                        case UnitType.non_pcs:
                            e.DisplayText = string.Format("{0:0.000}", qty);
                            break;
                        case UnitType.pcs:
                            e.DisplayText = string.Format("{0:0}", qty);
                            break;
                    }
                }
            }
        }
        #endregion

        private void view_detail_RowStyle(object sender, RowStyleEventArgs e)
        {
            GridView view = sender as GridView;
            // A non-blank display text in the annulling user column marks the position as annulled
            // and tints the row pink; HighPriority makes this color take precedence over the
            // view's other row appearances.
            if (e.RowHandle >= 0 && !String.IsNullOrWhiteSpace(view.GetRowCellDisplayText(e.RowHandle, delete_user_id)))
            {
                e.Appearance.BackColor = System.Drawing.Color.LightPink;
                e.Appearance.BackColor2 = System.Drawing.Color.Pink;
                e.HighPriority = true;
            }
        }

        private void view_detail_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.Column.FieldName == quantity.FieldName)
            {
                // The cast assumes the quantity cell holds a boxed decimal; a negative quantity is
                // drawn in red bold.
                if ((decimal)e.CellValue < 0)
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Red;
                    e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font.FontFamily, e.Appearance.Font.Size, System.Drawing.FontStyle.Bold);
                }
            }
        }

        private void view_payments_RowStyle(object sender, RowStyleEventArgs e)
        {
            GridView view = sender as GridView;
            // Payment rows whose amount_cash column shows any text get the same pink tint as
            // annulled positions.
            if (e.RowHandle >= 0 && !String.IsNullOrWhiteSpace(view.GetRowCellDisplayText(e.RowHandle, amount_cash)))
            {
                e.Appearance.BackColor = System.Drawing.Color.LightPink;
                e.Appearance.BackColor2 = System.Drawing.Color.Pink;
                e.HighPriority = true;
            }
        }

        private void view_payments_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.Column.FieldName == amount_val.FieldName)
            {
                // Negative paid amounts are shown in red; the cast again assumes the cell holds a
                // boxed decimal.
                if ((decimal)e.CellValue < 0)
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Red;
                }
            }
        }
    }
}

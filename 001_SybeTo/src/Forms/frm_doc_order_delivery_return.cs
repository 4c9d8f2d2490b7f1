/*
 * Lets the operator look up a delivery order by its code, tick the lines to return, set a returned
 * quantity for each, and then book the return. Search_items fetches the order and its operations
 * through the SignalR API clients, checks their items against local storage via PersistentRetail,
 * and binds the operations to the grid; it also stores them in doc_order_delivery and
 * preliminary_details. The spin editor keeps each returned quantity within the row's
 * quantity_const, and the row style marks lines whose item is missing locally. btn_ok_Click needs
 * a successful search first: it validates the checked rows, changes the remote order status, links
 * the current sale document to the order, writes local stock operations and may print. Each
 * asynchronous step runs with the form disabled and a progress panel shown, and the form is
 * re-enabled in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using SybeTo.Api;
using SybeTo.Models.OrderDeliveryOperations;
using SybeTo.Models.DocOrderDeliverys;
using SybeTo.Models.Errors;
using SybeTo.Persistents.SignalRServer;
using SybeTo.Persistents.Retail;
using SybeTo.Persistents.Cheques;


namespace SybeTo.Forms
{
    /// <summary>
	/// Return form for a delivery order document
	/// </summary>
	public partial class frm_doc_order_delivery_return : frm_base
    {
        /// <summary>
        /// Local persistence layer used for three things: the item lookup during search, linking
        /// the sale document to the order, and writing the stock operations.
        /// </summary>
        private PersistentRetail ps;
        /// <summary>
        /// Shared connection that is passed by ref into every API client this form creates.
        /// </summary>
        private SignalRClient SignalR_client;
        /// <summary>
        /// Operations of the loaded delivery order
        /// </summary>
        private SybeTo.Models.OrderDeliveryOperations.OrderDeliveryOperation[] preliminary_details { get; set; } = null;

        /// <summary>
        /// The order found by the last search that passed its checks. Callers can read it after the
        /// dialog returns OK.
        /// </summary>
        public SybeTo.Models.DocOrderDeliverys.DocOrderDelivery doc_order_delivery { get; private set; } = null;
        /// <summary>
        /// Uuid of the sale document that the order gets linked to and that each stock operation is
        /// written against.
        /// </summary>
        private string current_doc_uuid { get; set; } = null;

        /// <summary>
        /// create init with <see cref="SignalRClient"/> and the uuid of the current document
        /// </summary>
        public frm_doc_order_delivery_return(ref SignalRClient _SignalRClient, string _current_doc_uuid)
        {
            // btn_ok is disabled here and is enabled again only once a search has bound at least
            // one row.
            InitializeComponent();

            ps = new PersistentRetail();
            SignalR_client = _SignalRClient;
            current_doc_uuid = _current_doc_uuid;
            lbl_order_name.Text = "";
            btn_ok.Enabled = false;

            InitializeForm();
        }

        private void frm_doc_order_delivery_return_Load(object _sender, EventArgs _e)
        {
            // Input focus goes to the search box, so an Enter press there starts the search as
            // soon as the form opens.
            ActiveControl = txt_search_item;

            // Captions are replaced from the language table on load. Columns not set here keep
            // their designer captions.
            SetLanguage();
        }

        void SetLanguage()
        {
            page_name.Text = SybeTo.Global.Languages.GetValue("10");
            column_quantity.Caption = SybeTo.Global.Languages.GetValue("10200000101");
            column_price.Caption = SybeTo.Global.Languages.GetValue("10200000102");
            column_tuple.Caption = SybeTo.Global.Languages.GetValue("10200000104");
            gridColumn1.Caption = SybeTo.Global.Languages.GetValue("10200000107");
            column_item_name.Caption = SybeTo.Global.Languages.GetValue("10200000108");
            column_barcode.Caption = SybeTo.Global.Languages.GetValue("10200000103");

            btn_cancel.Text = SybeTo.Global.Languages.GetValue("10200000109");
        }

        #region UI Events

        /// <summary>
        /// Called when [form closing].
        /// </summary>
        private void frm_doc_order_delivery_return_FormClosing(object _sender, FormClosingEventArgs _e)
        {
        }

        private void gridView1_MouseWheel(object _sender, MouseEventArgs _e)
        {
            // The sender is taken as a GridView; this handler is attached only to gridView1.
            GridView view = _sender as GridView;
            // The open editor is closed first, so a value being typed into the spin editor is
            // committed before focus moves to another row.
            view.CloseEditor();

            // One row is moved per wheel event: a negative Delta (scrolling down) goes to the next
            // row, a positive one to the previous row, and zero does nothing.
            if (_e.Delta < 0)
            {
                view.MoveNext();
            }
            else if (_e.Delta > 0)
            {
                view.MovePrev();
            }

            // The event is marked handled, which stops the grid's own wheel scrolling.
            DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(_e).Handled = true;
        }

        private void gridView1_CustomColumnDisplayText(object _sender, CustomColumnDisplayTextEventArgs _e)
        {
        }

        private void gridView1_RowStyle(object _sender, RowStyleEventArgs _e)
        {
            GridView view = _sender as GridView;
            // Negative handles are not data rows, so they have no _item_found value to read.
            if (_e.RowHandle < 0)
            {
                return;
            }

            // A line whose item is not in local storage is painted with a SeaShell-to-Salmon
            // gradient. HighPriority lets this colour override the grid's selection and focus
            // colours.
            if (!(bool)view.GetRowCellValue(_e.RowHandle, column__item_found))
            {
                _e.Appearance.BackColor = Color.SeaShell;
                _e.Appearance.BackColor2 = Color.Salmon;
                _e.HighPriority = true;
            }
        }

        private void gridView1_RowCellStyle(object _sender, RowCellStyleEventArgs _e)
        {
        }

        private void txt_search_item_KeyPress(object _sender, KeyPressEventArgs _e)
        {
            // The search runs only on Enter (character 13), not on every edit of the text.
            if (_e.KeyChar == 13)
            {
                Search_items(txt_search_item.Text);
            }
        }

        /// <summary>
        /// Търсене на документ за доставка по код
        /// </summary>
        /// <param name="_code"></param>
        private async void Search_items(string _code)
        {
            // Blank or whitespace-only input does nothing. Otherwise the form stays disabled until
            // the finally block re-enables it.
            if (!string.IsNullOrWhiteSpace(_code))
            {
                this.Enabled = false;

                var _pr = ShowProgressPanel();
                try
                {
                    //get order delivery with code
                    DocOrderDeliveryApi.DocOrderDeliveryClient doc_client = new DocOrderDeliveryApi.DocOrderDeliveryClient(ref SignalR_client);
                    // The second argument is passed as 0L. Only the first document returned is
                    // used further on.
                    var list = await doc_client.GetByCode(_code, 0L);
                    // A non-empty last error from the client takes priority over the returned
                    // list.
                    if (!string.IsNullOrWhiteSpace(doc_client.GetLastError()))
                    {
                        new frm_message(doc_client.GetLastError(), this);
                        this.gridView1.HideLoadingPanel();
                        this.Enabled = true;
                        return;
                    }
                    if (!list.NotNullAndHasLength())
                    {
                        new frm_message("Документ с посочения код не бе намерен!", this);
                        this.Enabled = true;
                        return;
                    }

                    // Only a document whose status_id is 26 goes on. Any other value shows a
                    // message and stops before the previous search's grid or fields are touched.
                    if (list[0].status_id != 26)
                    {
                        new frm_message("Документа е неопариан! Възрата не може да бъде създаден!", this);
                        this.Enabled = true;
                        return;
                    }

                    // From here on, the state of the previous search is cleared. If a later step
                    // fails, the grid stays empty and OK stays disabled, but doc_order_delivery
                    // keeps the new document.
                    doc_order_delivery = list[0];
                    preliminary_details = null;
                    btn_ok.Enabled = false;
                    gridControl1.DataSource = null;
                    // The label shows the order code followed by its date, converted from a Unix
                    // timestamp and formatted as dd/MM/yyyy.
                    lbl_order_name.Text = $"{doc_order_delivery.code} {string.Format("{0:dd/MM/yyyy}", UnixTimeStamp.ConvertFromUnixTimestamp(doc_order_delivery.date))}";

                    //get order delivery operations details
                    OrderDeliveryOperationApi.OrderDeliveryOperationClient operations_client = new OrderDeliveryOperationApi.OrderDeliveryOperationClient(ref SignalR_client);
                    // The operations are fetched by the document's internal id, not by the code
                    // the operator typed.
                    var details_list = await operations_client.GetByDocumentId(list[0].id);
                    if (!string.IsNullOrWhiteSpace(operations_client.GetLastError()))
                    {
                        new frm_message(operations_client.GetLastError(), this);
                        this.gridView1.HideLoadingPanel();
                        this.Enabled = true;
                        return;
                    }

                    if (!details_list.NotNullAndHasLength())
                    {
                        new frm_message("Док. детайли за посочения ДОК. не са намерени! Моля, опитайте отново.!", this);
                        this.Enabled = true;
                        return;
                    }

                    // One id is collected per operation line. An item that appears on two lines is
                    // listed twice.
                    List<long> items_ids = new List<long>();

                    foreach (var row in details_list)
                    {
                        items_ids.Add(row.item.id);
                    }

                    // The result is keyed by item id and holds only the items found locally.
                    var items = ps.FindItems(items_ids.ToArray());
                    if (ps.ErrorNo > 0)
                    {
                        new frm_message(new Error(ps.ErrorNo, ps.ErrorDescription), this);
                        this.Enabled = true;
                        return;
                    }

                    // The search fails only if none of the items are found. A partial match goes
                    // on, and only the missing lines stay unflagged.
                    if (items == null || items.Count <= 0)
                    {
                        new frm_message("Не са намерени позициите от документа.", this);
                        this.Enabled = true;
                        return;
                    }

                    // Example: for lines with items 7, 8 and 9 where only 7 and 9 are found, lines
                    // one and three get _item_found = true. Line two keeps its received value, and
                    // RowStyle colours it.
                    for (int i = 0; i < details_list.Length; i++)
                    {
                        if (items.ContainsKey(details_list[i].item.id))
                        {
                            details_list[i]._item_found = true;
                        }
                    }

                    this.gridView1.ShowLoadingPanel();

                    gridControl1.BeginUpdate();
                    // BeginUpdate/EndUpdate wrap the rebinding, so the grid redraws once after the
                    // new data source is set.
                    gridControl1.DataSource = details_list;
                    gridControl1.EndUpdate();
                    this.gridView1.HideLoadingPanel();

                    // OK is enabled only once lines are bound. preliminary_details is set last, so
                    // a failed search leaves no order lines loaded.
                    btn_ok.Enabled = (gridView1.RowCount > 0);
                    preliminary_details = details_list;
                }
                finally
                {
                    CloseProgressPanel(_pr);
                    this.Enabled = true;
                }

                this.Enabled = true;
            }
        }

        private void txt_search_item_ButtonClick(object _sender, ButtonPressedEventArgs _e)
        {
            // Only the Close button is handled. It clears the search text but leaves the loaded
            // order and the grid as they are.
            if (_e.Button.Kind == ButtonPredefines.Close)
            {
                txt_search_item.EditValue = null;
            }
        }

        private void repositoryItemSpinEdit1_EditValueChanging(object _sender, ChangingEventArgs _e)
        {
            // Zero and negative quantities are rejected outright. The cancelled value is not
            // applied, and the cell keeps its old value.
            if ((decimal)_e.NewValue <= 0)
            {
                _e.Cancel = true;
            }
            else
            {
                object _quantity_const = gridView1.GetFocusedRowCellValue(column_quantity_const);// get quantity_const from selected row
                // If the focused row has no quantity_const, the new value is accepted without the
                // upper-bound check.
                if (_quantity_const == null)
                {
                    return;
                }

                decimal quantity_const = (decimal)_quantity_const;
                //quantity_const exceeded
                if ((decimal)_e.NewValue > quantity_const)
                {
                    _e.Cancel = true;
                }
                else
                {
                    int _current_row_index = gridView1.FocusedRowHandle;
                    // The accepted value is written straight into the bound row, so the SUMA
                    // unbound column ([quantity] * [price]) updates while the user is still
                    // editing.
                    gridView1.SetRowCellValue(_current_row_index, column_quantity, _e.NewValue);
                }
            }
        }

        #endregion

        #region Buttons Events

        /// <summary>
        /// Добавяме върнатото количество като наличност в склада
        /// </summary>
        private async void btn_ok_Click(object _sender, EventArgs _e)
        {
            // Nothing happens until a search has completed, since preliminary_details is set only
            // as the search's last step.
            if (!preliminary_details.NotNullAndHasLength())
            {
                return;
            }

            this.Enabled = false;

            var _pr = ShowProgressPanel();
            try
            {
                // Rows count only when ticked through the grid's checkbox selection. A focused row
                // that is not ticked is ignored.
                if (gridView1.SelectedRowsCount < 1)
                {
                    this.Enabled = true;
                    new frm_message(SybeTo.Global.Languages.GetValue("10291328808"), this);
                    return;
                }

                var stock_documents = new List<SybeTo.Models.Retail.StockOperationAdd>();
                //get rows what select with checkbox
                List<SybeTo.Models.OrderDeliveryOperations.OrderDeliveryOperation> _rows_list = new List<SybeTo.Models.OrderDeliveryOperations.OrderDeliveryOperation>();
                try
                {
                    // Every ticked row is checked before any remote or local change. A single row
                    // outside 0 < quantity <= quantity_const aborts the whole return.
                    for (int i = 0; i < gridView1.SelectedRowsCount; i++)
                    {
                        SybeTo.Models.OrderDeliveryOperations.OrderDeliveryOperation row = gridView1.GetRow(gridView1.GetSelectedRows()[i]) as SybeTo.Models.OrderDeliveryOperations.OrderDeliveryOperation;
                        if (row.quantity > row.quantity_const)
                        {
                            new frm_message("Върнатото количество надвишава закупеното количество на позицията.", this);
                            gridView1.HideLoadingPanel();
                            this.Enabled = true;
                            return;
                        }
                        if (row.quantity <= 0)
                        {
                            new frm_message("Върнатото количество не може да бъде <= 0", this);
                            gridView1.HideLoadingPanel();
                            this.Enabled = true;
                            return;
                        }
                        _rows_list.Add(row);
                    }
                }
                catch (Exception)
                {
                    // Any exception while reading the selected rows re-enables the form and
                    // returns without a message.
                    this.Enabled = true;
                    return;
                }
                //смяна на статуса на доставката
                DocOrderDeliveryApi.DocOrderDeliveryClient doc_client = new DocOrderDeliveryApi.DocOrderDeliveryClient(ref SignalR_client);
                // The order status is changed before anything is written locally. If a later step
                // fails, the order gets its status back.
                var update = await doc_client.SetStatus(doc_order_delivery.id, SybeTo.Models.DocOrderDeliverys.DocOrderDelivery_StatusEnum.ReturnPaying);
                if (!string.IsNullOrWhiteSpace(doc_client.GetLastError()))
                {
                    new frm_message(doc_client.GetLastError(), this);
                    gridView1.HideLoadingPanel();
                    this.Enabled = true;
                    return;
                }
                // A null result and zero affected rows are both treated as a failure to change the
                // status. No rollback is sent, because nothing is counted as changed.
                if (update == null)
                {
                    new frm_message("Не успяхме да променим статуса на доставката.", this);
                    this.Enabled = true;
                    return;
                }
                if (update.row_affected <= 0)
                {
                    new frm_message("Статуса на доставката не бе променен", this);
                    this.Enabled = true;
                    return;
                }

                // This links the current sale document (by uuid) to the order id in local storage.
                // Its error code is checked before its return value.
                bool pr = ps.DocSale_SetOrderId(current_doc_uuid, doc_order_delivery.id);
                if (ps.ErrorNo > 0)
                {
                    new frm_message(new Error(ps.ErrorNo, ps.ErrorDescription), this);
                    // The rollback uses the status_id read during the search, and its own result
                    // is not checked.
                    await doc_client.SetStatus(doc_order_delivery.id, (SybeTo.Models.DocOrderDeliverys.DocOrderDelivery_StatusEnum)doc_order_delivery.status_id);
                    this.Enabled = true;
                    return;
                }

                if (!pr)
                {
                    new frm_message("Не съхранихме промените в доставката!", this);
                    await doc_client.SetStatus(doc_order_delivery.id, (SybeTo.Models.DocOrderDeliverys.DocOrderDelivery_StatusEnum)doc_order_delivery.status_id);
                    this.Enabled = true;
                    return;
                }

                //create stock_operations
                foreach (SybeTo.Models.OrderDeliveryOperations.OrderDeliveryOperation op in _rows_list)
                {
                    // Only lines whose item was found locally become stock operations. Ticked
                    // lines that were not found are left out without a message.
                    if (op._item_found)
                    {
                        stock_documents.Add(
                            new SybeTo.Models.Retail.StockOperationAdd()
                            {
                                document_uuid = current_doc_uuid,
                                item_id = op.item.id,
                                quantity = op.quantity,
                                price = op.price,
                                price2 = op.price,
                                order_opr_id = op.id,
                                barcode = op.item.base_barcode,
                                vat_value = op.vat_value
                            }
                        );
                    }
                }
                // All operations are written in a single call, and the outcome is judged first by
                // ErrorNo and then by the returned flag.
                bool stock_saved = ps.AddStockOperations(stock_documents.ToArray());
                if (ps.ErrorNo > 0)
                {
                    new frm_message(new Error(ps.ErrorNo, ps.ErrorDescription), this);
                    await doc_client.SetStatus(doc_order_delivery.id, (SybeTo.Models.DocOrderDeliverys.DocOrderDelivery_StatusEnum)doc_order_delivery.status_id);
                    this.Enabled = true;
                    return;
                }
                if (!stock_saved)
                {
                    new frm_message("Не успяхме да съхраним складова операция за върнатата позиция", this);
                    await doc_client.SetStatus(doc_order_delivery.id, (SybeTo.Models.DocOrderDeliverys.DocOrderDelivery_StatusEnum)doc_order_delivery.status_id);
                    this.Enabled = true;
                    return;
                }

                //print
                if (SybeTo.Global.Settings.Setting.device_management.IsPrinterActive && SybeTo.Global.Settings.Setting.cash_settings.OrderDeliveryPrintDocInfoOnGet)
                {
                    SybeTo.Persistents.Cheques.PersistentOrderDeliveryInfo ps2 = new PersistentOrderDeliveryInfo();
                    ps2.document = doc_order_delivery;

                    ps2.Print();
                    // A print failure shows the error and keeps the dialog open. The status
                    // change, link and stock operations already written are not undone.
                    if (ps2.ErrorNo != 0)
                    {
                        new frm_message(new Error(ps2.ErrorNo, ps2.ErrorDescription), this);
                        this.Enabled = true;
                        return;
                    }
                }

                this.Enabled = true;
                // DialogResult is set to OK only after every step has succeeded, which lets the
                // caller read doc_order_delivery.
                this.DialogResult = DialogResult.OK;
                Close();
            }
            finally
            {
                // The progress panel is closed and the form re-enabled on every path, including
                // the early returns above.
                CloseProgressPanel(_pr);
                this.Enabled = true;
            }
        }

        #endregion


    }
}

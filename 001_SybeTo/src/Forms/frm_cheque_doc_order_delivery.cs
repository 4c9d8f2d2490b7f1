/*
 * Lets the user look up an order-delivery document by its code, review its lines, and attach it to
 * the current sale document. Pressing Enter in the barcode box runs SearchDocumentOrderDelivery,
 * which fetches the document over the SignalR client and rejects it if its status is one of the
 * listed states. It then loads the document's operation lines, marks which items exist in the
 * local store, and binds the lines to the grid. The OK button marks the document on the server,
 * links it to the sale document, optionally adds the found lines as stock operations with
 * converted prices, and optionally prints. The search fills doc_order_delivery and
 * order_delivery_operations, and the OK and print handlers read them.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using SybeTo.Global;
using SybeTo.Global.Settings;
using SybeTo.Models;
using SybeTo.Models.DocOrderDeliverys;
using SybeTo.Models.Errors;
using SybeTo.Models.OrderDeliveryOperations;
using SybeTo.Models.Retail;
using SybeTo.Persistents.Cheques;
using SybeTo.Persistents.Retail;
using SybeTo.Persistents.SignalRServer;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Color = System.Drawing.Color;

namespace SybeTo.Forms
{
    public partial class frm_cheque_doc_order_delivery : frm_base
    {
        /// <summary>
        /// Local store used for item lookup, linking, price types and stock operations; its
        /// failures are detected by ErrorNo &gt; 0 after each call.
        /// </summary>
        private readonly PersistentRetail persistent;
        /// <summary>
        /// Passed by ref into each order-delivery persistent object, which is created fresh for
        /// every call.
        /// </summary>
        private SignalRClient _client;
        /// <summary>
        /// Lines of the loaded document. A search sets this to null at its start and fills it only
        /// when the grid loads successfully. OK refuses to run while it is null or empty.
        /// </summary>
        private OrderDeliveryOperation[] order_delivery_operations;
        /// <summary>
        /// Set once a searched document passes the status check; a new search does not clear it.
        /// The caller can read it after the dialog returns OK.
        /// </summary>
        public DocOrderDelivery doc_order_delivery { get; private set; }
        /// <summary>
        /// Identifier of the sale document that the order gets linked to and receives the stock
        /// operations.
        /// </summary>
        private string _current_doc_uuid;

        public frm_cheque_doc_order_delivery(ref SignalRClient _SignalRClient, string _current_doc_uuid)
        {
            InitializeComponent();
            this.persistent = new PersistentRetail();
            this._client = _SignalRClient;
            this._current_doc_uuid = _current_doc_uuid;
            // Stays disabled until a search binds at least one row.
            btn_ok.Enabled = false;

            this.InitializeForm();
        }

        #region Private methods

        /// <summary>
        /// Focuses the barcode box so scanned input lands there, and blanks the header label until
        /// a document loads.
        /// </summary>
        private void F_Load(object sender, EventArgs e)
        {
            this.SetLanguage();
            this.ActiveControl = textEdit_barcode;
            label_document_detail.Text = "";
        }

        /// <summary>
        /// Every caption is looked up through Languages.GetValue, keyed by its Armenian text.
        /// </summary>
        private void SetLanguage()
        {
            this.Text = Languages.GetValue("Մուծել պատվերի փաստաթուղթ");
            page_name.Text = Languages.GetValue("Մուծել պատվերի փաստաթուղթ");
            col_item_quantity.Caption = Languages.GetValue("Քանակ");
            col_base_unit_price.Caption = Languages.GetValue("Գին");
            col_base_total_price.Caption = Languages.GetValue("Ընդամենը");
            col_code.Caption = Languages.GetValue("Կոդ");
            col_item_name.Caption = Languages.GetValue("Անվանում");
            col_barcode.Caption = Languages.GetValue("Շտրիխ կոդ");
            btn_cancel.Text = Languages.GetValue("Դուրս գալ");
            simpleButton_print.ToolTip = Languages.GetValue("Տպել");
        }

        private void F_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Turns the wheel into row navigation. A negative Delta moves to the next row, a positive
        /// one to the previous row, and zero does nothing. The open editor is closed before the
        /// focus moves.
        /// </summary>
        private void Grv__MouseWheel(object sender, MouseEventArgs e)
        {
            GridView grid = sender as GridView;
            grid.CloseEditor();

            if (e.Delta < 0)
            {
                grid.MoveNext();
            }
            else if (e.Delta > 0)
            {
                grid.MovePrev();
            }

            // Marking the event handled stops the grid from also scrolling by its default amount.
            DXMouseEventArgs.GetMouseArgs(e).Handled = true;
        }

        private void Grv__CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
        }

        private void TextEdit_barcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter (char 13) starts a search; other keys edit the text normally.
            if (e.KeyChar == (Char)13)
            {
                this.SearchDocumentOrderDelivery(textEdit_barcode.Text);
            }
        }

        /// <summary>
        /// async void, so a thrown exception is not caught here; the finally block only closes the
        /// progress panel. Every early return re-enables the form itself, because the final Enabled
        /// = true is reached only on the full success path.
        /// </summary>
        private async void SearchDocumentOrderDelivery(string _code)
        {
            // Blank input is ignored and leaves the previous results on screen.
            if (string.IsNullOrWhiteSpace(_code))
            {
                return;
            }
            // Նախորդ որոնման տվյալները
            glv_.DataSource = null;
            // Clears the previous results before the lookup, so a failed search leaves an empty
            // grid and a disabled OK button.
            this.order_delivery_operations = null;
            this.btn_ok.Enabled = false;

            // Disabling the form during the awaits keeps a second search or an OK click from
            // overlapping this one.
            this.Enabled = false;
            DevExpress.XtraSplashScreen.IOverlaySplashScreenHandle progressPanel = null;

            try
            {
                progressPanel = this.ShowProgressPanel();

                PersistentOrderDelivery persistent_order_delivery = new PersistentOrderDelivery(ref this._client);
                // Փնտրենք փաստաթղթի տվյալները
                DocOrderDelivery[] documents = await persistent_order_delivery.GetDocOrderDeliverysAsync(code: _code, id: 0);
                // A non-empty ErrorDescription counts as failure whatever array came back, so it
                // is checked before the result.
                if (!string.IsNullOrWhiteSpace(persistent_order_delivery.ErrorDescription))
                {
                    new frm_message(persistent_order_delivery.ErrorDescription, owner: this);
                    grv_.HideLoadingPanel();
                    this.Enabled = true;
                    return;
                }
                // Handles both a null and an empty result.
                if (!documents.NotNullAndHasLength())
                {
                    new frm_message(message: "Փաստաթուղթը ճանաչված չէ կամ հասանելի չէ օգտատիրոջը․", owner: this);
                    this.Enabled = true;
                    return;
                }
                DocOrderDelivery document = documents[0];

                // Each listed status shows its message and stops. Any status value not listed
                // falls through and the document loads.
                switch ((DocOrderDelivery_StatusEnum)document.status_id)
                {
                    case DocOrderDelivery_StatusEnum.IntermedialApprove:
                        new frm_message(message: Languages.GetValue("Փաստաթուղթը գտնվում է ուղարկման փուլում ․"), owner: this);
                        this.Enabled = true;
                        return;
                    case DocOrderDelivery_StatusEnum.IntermedialCancel:
                        new frm_message(message: Languages.GetValue("Փաստաթուղթը գտնվում է չեղարկման փուլում ․"), owner: this);
                        this.Enabled = true;
                        return;
                    case DocOrderDelivery_StatusEnum.Closed:
                        new frm_message(message: Languages.GetValue("Տրանսպորտային փաստաթուղթը փակված է"), owner: this);
                        this.Enabled = true;
                        return;
                    case DocOrderDelivery_StatusEnum.OnProgress:
                        new frm_message(message: Languages.GetValue("Փաստաթուղթի կատարման փուլում է․Գործողության շարունակումը կհանգեցնի կրկնակի մուտքագրման․"), owner: this);
                        this.Enabled = true;
                        return;
                    case DocOrderDelivery_StatusEnum.Approved:
                        new frm_message(message: Languages.GetValue("Ապրանքաշարժ փաստաթուղթը հաջողությամբ ստեղծված է են․"), owner: this);
                        this.Enabled = true;
                        return;
                    case DocOrderDelivery_StatusEnum.Expired:
                        new frm_message(message: Languages.GetValue("Տրանսպորտային փաստաթղթի կյանքի տևողությունը սպառված է․"), owner: this);
                        this.Enabled = true;
                        return;
                    case DocOrderDelivery_StatusEnum.Cancelled:
                        new frm_message(message: Languages.GetValue("Տրանսպորտային փաստաթուղթը չեղարկված է․"), owner: this);
                        this.Enabled = true;
                        return;
                }


                // Քանի որ փնտրված փաստաթուղթը կարեի է դասակարգումից հետո ֆիլտրավորի տվյալը վերցնենք 0 ինդեքսով
                this.doc_order_delivery = document;

                // Shows the document code and its creation date, which is stored as a Unix
                // timestamp and converted for display.
                label_document_detail.Text = string.Concat("Փաստաթուղթ N", this.doc_order_delivery.code, string.Format(" ստեղծման ամսաթիվ {0}", this.doc_order_delivery.date.ConvertFromUnixTimestamp()));



                // Ստանանք փաստաթղթի պարունակությունը
                PersistentOrderDeliveryOperations persistent_operations = new PersistentOrderDeliveryOperations(ref this._client);
                OrderDeliveryOperation[] _operations = await persistent_operations.GetOrderDeliveryOperationsAsync(order_delivery_id: documents[0].id);
                if (!string.IsNullOrWhiteSpace(persistent_operations.ErrorDescription))
                {
                    new frm_message(message: persistent_operations.ErrorDescription, owner: this);
                    grv_.HideLoadingPanel();
                    this.Enabled = true;
                    return;
                }
                if (!_operations.NotNullAndHasLength())
                {
                    new frm_message(message: "Փաստաթղթի տողային հատվածը դատարկ է․", owner: this);
                    this.Enabled = true;
                    return;
                }

                // Gathers the item id of every line, so the local store is queried once for the
                // whole document.
                var item_id_list = new List<long>();

                foreach (OrderDeliveryOperation item in _operations)
                {
                    item_id_list.Add(item.item.id);
                }

                // Only the presence of a key is used below; the bool values in the dictionary are
                // never read.
                Dictionary<long, bool> item_exist_list = this.persistent.FindItems(item_id_list.ToArray());
                if (this.persistent.ErrorNo > 0)
                {
                    new frm_message(new Error(this.persistent.ErrorNo, this.persistent.ErrorDescription), this);
                    this.Enabled = true;
                    return;
                }

                // A null or empty result aborts the whole load, even though the document has
                // lines.
                if (item_exist_list == null || item_exist_list.Count <= 0)
                {
                    new frm_message("Ապրանքների COUNT հաշվի ստուգման արդյունքը դատարկ է վերադարձրեց․", this);
                    this.Enabled = true;
                    return;
                }

                // Lines whose item id is absent keep their current _item_found value.
                // Grv__RowStyle then highlights them, and the OK handler skips them.
                for (int i = 0; i < _operations.Length; i++)
                {
                    if (item_exist_list.ContainsKey(_operations[i].item.id))
                    {
                        _operations[i]._item_found = true;
                    }
                }

                // Այստեղից սկսու ցուց տալ գործողությունների տողային հատվածը 
                grv_.ShowLoadingPanel();

                // Binding between BeginUpdate and EndUpdate refreshes the grid once instead of per
                // change.
                glv_.BeginUpdate();
                glv_.DataSource = _operations;
                glv_.EndUpdate();

                this.grv_.HideLoadingPanel();

                this.btn_ok.Enabled = this.grv_.RowCount > 0;

                // Stored last, so the OK handler sees lines only after a fully successful load.
                this.order_delivery_operations = _operations;
            }
            finally
            {
                // Runs on every exit, including exceptions, so the overlay never stays open.
                this.CloseProgressPanel(progressPanel);
            }

            // Reached only when the lines were bound.
            this.Enabled = true;
        }

        private void Grv__RowStyle(object sender, RowStyleEventArgs e)
        {
            GridView gridView = sender as GridView;
            // Negative handles are not data rows, so they have no _item_found value to read.
            if (e.RowHandle < 0) return;

            // The cast expects the _item_found cell to hold a bool.
            bool item_exist = (bool)gridView.GetRowCellValue(e.RowHandle, col_item_found);

            if (item_exist == false)
            {
                // Lines whose item was not found get a gradient background; HighPriority lets this
                // style override the grid's other row styles.
                e.Appearance.BackColor = Color.SeaShell;
                e.Appearance.BackColor2 = Color.Salmon;
                e.HighPriority = true;
            }
        }

        private void Grv__RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
        }

        /// <summary>
        /// Steps run in a fixed order: server update, local link, optional stock operations,
        /// optional print, then closing with OK. A failure at any step shows a message and keeps
        /// the form open. Nothing here reverts the steps that already succeeded.
        /// </summary>
        private async void Btn_ok_Click(object sender, EventArgs e)
        {
            if (!this.order_delivery_operations.NotNullAndHasLength())
                return;

            this.Enabled = false;

            PersistentOrderDelivery persistent = new PersistentOrderDelivery(ref this._client);

            // The server must report at least one affected row; both a null reply and zero rows
            // are treated as failure.
            Update order_delivery_update = await persistent.UpdateOrderDeliveryIsSaleAsync(order_delivery_id: this.doc_order_delivery.id);

            if (!string.IsNullOrWhiteSpace(persistent.ErrorDescription))
            {
                new frm_message(message: persistent.ErrorDescription, owner: this);
                grv_.HideLoadingPanel();
                this.Enabled = true;
                return;
            }
            if (order_delivery_update == null)
            {
                new frm_message(message: "Փաստաթղթի տվյալի թարմացման ժամանակ տեղի ունեցավ հայտնի սխալ․", owner: this);
                this.Enabled = true;
                return;
            }
            if (order_delivery_update.row_affected <= 0)
            {
                new frm_message(message: "Փաստաթղթի տվյալի թարմացման ընթացքում տեղի ունեցավ անհայտ շարահյուսական սխալ․", owner: this);
                this.Enabled = true;
                return;
            }

            // Links the sale document to the order id in the local store. An ErrorNo above zero or
            // a false return stops the flow.
            bool update_status = this.persistent.DocSale_SetOrderId(_current_doc_uuid, doc_order_delivery.id);
            if (this.persistent.ErrorNo > 0)
            {
                new frm_message(new Error(this.persistent.ErrorNo, this.persistent.ErrorDescription), this);
                this.Enabled = true;
                return;
            }
            if (!update_status)
            {
                new frm_message(message: "Համորդվող ապրանքաշարժ փաստաթղթի վաճառքի փաստաթղթի հետ կապելու պրոցեզի ժամանակ տեղի ունեցավ անհայտ   սխալ․", owner: this);
                this.Enabled = true;
                return;
            }

            // Գործողությունների տողային հատվածի տվյալները ավելացնելը սալդո հաշվանցելու ծախսային շարժի վաճառքի փաստաթղւթի կազմի մեջ
            if (Setting.cash_settings.AddOrderDeliveryContentToCheque)
            {
                List<StockOperationAdd> stock_operation_list = new List<StockOperationAdd>();

                decimal cross_price = 1;

                // Price type 0 is the sale's current price type; its currency is compared with the
                // document's below.
                PriceType current_price_type = this.persistent.GetPriceTypeById(0);
                // Արժույթների կրոսների հաշվարկը փոխարկել  │ Ապրանքի արժեքը փաստաթղթի արժույթից անցկացվող գործողության արժույթի
                if (this.doc_order_delivery.price_type_id != 0 && this.doc_order_delivery.price_type_id != UnDocumentedOptions.plain_price_type)
                {
                    PriceType purchase_price_type = this.persistent.GetPriceTypeById(this.doc_order_delivery.price_type_id);
                    if (current_price_type.currency.id != purchase_price_type.currency.id)
                    {
                        // Worked cases with exchange rates: current is base and purchase rate is
                        // 400, giving 400. Purchase is base and current rate is 400, giving 1/400.
                        // Neither is base, current 400 and purchase 500, giving 0.8.
                        if (current_price_type.currency.is_base)
                        {
                            cross_price = purchase_price_type.currency.exchange_rate;
                        }
                        else if (purchase_price_type.currency.is_base)
                        {
                            cross_price = (1 / current_price_type.currency.exchange_rate);
                        }
                        else
                        {
                            cross_price = (current_price_type.currency.exchange_rate / purchase_price_type.currency.exchange_rate);
                        }
                    }
                }

                // Եթե վաճառքի փաստաթղթի տվյալը հաշվարկային արժույթ չէ ուրեմն  շարժի արժեքը կախված բազային արժուի կուրսի արժեքից
                if (!current_price_type.currency.is_base)
                {
                    // Continuing the cases: the second becomes 1/400 × 400 = 1, and the third
                    // becomes 0.8 × 400 = 320. The first is unchanged because the current currency
                    // is base.
                    cross_price *= current_price_type.currency.exchange_rate;
                }

                foreach (OrderDeliveryOperation item in this.order_delivery_operations)
                {
                    // Lines whose item is missing locally are not added to the sale.
                    if (!item._item_found)
                        continue;

                    // Both prices are rounded to 2 decimals with Math.Round's default to-even
                    // rule. For example, 2.5 × 400 gives 1000.00.
                    StockOperationAdd stock_operation_data = new StockOperationAdd()
                    {
                        document_uuid = this._current_doc_uuid,
                        item_id = item.item.id,
                        price = Math.Round(item.price * cross_price, 2),
                        price2 = Math.Round(item.price * cross_price, 2),
                        order_opr_id = item.id,
                        barcode = item.item.base_barcode,
                        vat_value = item.vat_value
                    };

                    // The setting decides which field receives the line quantity; the other field
                    // keeps its default.
                    if (Setting.cash_settings.OrderDeliveryQuantityControl)
                    {
                        stock_operation_data.order_opr_quantity = item.quantity;
                    }
                    else
                    {
                        stock_operation_data.quantity = item.quantity;
                    }

                    stock_operation_list.Add(stock_operation_data);
                }

                // All lines are sent in one call. A false result without an ErrorNo stops the flow
                // with no message.
                bool stock_operations_status = this.persistent.AddStockOperations(stock_operation_list.ToArray());
                if (this.persistent.ErrorNo > 0)
                {
                    new frm_message(new Error(this.persistent.ErrorNo, this.persistent.ErrorDescription), this);
                    this.Enabled = true;
                    return;
                }

                if (!stock_operations_status)
                {
                    this.Enabled = true;
                    return;
                }
            }

            // Տպորակաին փաստաթղթի տվյալների տպելը
            if (Setting.device_management.IsPrinterActive && Setting.cash_settings.OrderDeliveryPrintDocInfoOnGet)
            {
                PersistentOrderDeliveryInfo persistent_printing = new PersistentOrderDeliveryInfo()
                {
                    document = this.doc_order_delivery
                };

                // Printing comes after all saves, so a print failure leaves the form open while
                // the server and local changes remain.
                persistent_printing.Print();

                if (persistent_printing.ErrorNo != 0)
                {
                    new frm_message(new Error(this.persistent.ErrorNo, this.persistent.ErrorDescription), this);
                    this.Enabled = true;
                    return;
                }
            }

            this.Enabled = true;
            // The caller learns of success through DialogResult and can then read
            // doc_order_delivery.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Btn_cancel_Click(object sender, EventArgs e)
        {
            // Closes without contacting the server or changing local data.
            this.Close();
        }

        private void TextEdit_barcode_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Clears only the typed text; the grid and the loaded document stay as they are.
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                textEdit_barcode.EditValue = null;
            }
        }

        private void SimpleButton_print_Click(object sender, EventArgs e)
        {
            // Nothing can be printed until a search has accepted a document.
            if (this.doc_order_delivery == null)
            {
                return;
            }

            // With the printer inactive the click does nothing and shows no message.
            if (Setting.device_management.IsPrinterActive)
            {
                PersistentOrderDeliveryInfo persistent = new PersistentOrderDeliveryInfo()
                {
                    document = this.doc_order_delivery
                };

                persistent.Print();

                if (persistent.ErrorNo != 0)
                {
                    new frm_message(new Error(this.persistent.ErrorNo, this.persistent.ErrorDescription), this);
                    this.Enabled = true;
                    return;
                }
            }
        }
        #endregion
    }
}

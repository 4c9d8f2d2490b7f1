/*
 * Lists sale documents held for later payment and lets the operator browse them, inspect each
 * one's items and payments, print one, cancel one, or take one back for payment. On load, the
 * captions are localized and the document list is fetched from a single PersistentRetail instance.
 * After every call to that instance, the form reads its ErrorNo and ErrorDescription and shows an
 * error box if ErrorNo is positive. Moving the focused row in the document grid reloads the two
 * detail grids for that document's uuid. Confirming with the OK button, Enter or a double-click
 * restores the sale, stores its uuid in uuid_ and closes the dialog with OK; every other exit
 * leaves DialogResult as Cancel.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using SybeTo.Global;
using SybeTo.Models.Errors;
using SybeTo.Models.Retail;
using SybeTo.Persistents.Retail;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Color = System.Drawing.Color;

namespace SybeTo.Forms {
    public class frm_delayed_cheque_list : frm_base {

        /// <summary>
        /// Holds the uuid of the restored sale. It is set only after RestoreDelayedSale_Payment
        /// succeeds and just before DialogResult becomes OK, so callers should read it only when
        /// the dialog returned OK.
        /// </summary>
        public string uuid_ {
            get;
            private set;
        }

        /// <summary>
        /// The one persistence object every handler uses. Its ErrorNo and ErrorDescription describe
        /// the latest call, so each call is checked immediately before any other call can overwrite
        /// them.
        /// </summary>
        PersistentRetail persistent_ = null;

        private IContainer components;
        private SimpleButton btn_down;
        private SimpleButton btn_up;
        private GridControl grid_doc_sales;
        private GridView gridView_doc_sales;
        private GridColumn col_uuid;
        private GridColumn col_code;
        private GridColumn col_date;
        private GridColumn col_user;
        private SimpleButton btn_cancel_sale;
        private GridColumn col_extra;
        private GridColumn col_machine;
        private GridColumn col_amount;
        private PanelControl panel_buttons;
        private GroupControl group_items;
        private TableLayoutPanel table_details;
        private GridControl grid_payments;
        private GridView gridView_payments;
        private GridColumn col_payment_field1;
        private GridColumn col_payment_mark;
        private GridColumn col_payment_field2;
        private GridColumn col_payment_field3;
        private GridColumn col_payment_field4;
        private GridColumn col_payment_name;
        private GridColumn col_payment_amount;
        private GridColumn col_payment_field5;
        private GridColumn col_payment_field6;
        private GridColumn col_payment_field7;
        private GridControl grid_items;
        private GridView gridView_items;
        private GridColumn col_item_key;
        private GridColumn col_item_order;
        private GridColumn col_item_name;
        private GridColumn col_item_price;
        private GridColumn col_item_code;
        private GridColumn col_unit_type;
        private GridColumn col_item_category;
        private GridColumn col_item_count;
        private GridColumn col_item_field1;
        private GridColumn col_item_field2;
        private GridColumn col_item_field3;
        private GridColumn col_item_field4;
        private GridColumn col_item_name_local;
        private GridColumn col_item_name_en;
        private GridColumn col_barcode;
        private GridColumn col_barcode_number;
        private GridColumn col_item_field5;
        private GridColumn col_item_field6;
        private GridColumn col_item_field7;
        private GridColumn col_item_field8;
        private GridColumn col_item_mark;
        private GridColumn col_item_field9;
        private GridColumn col_item_total;
        private GridColumn col_item_price_vat;
        private GridColumn col_item_discount;
        private GridColumn col_quantity;
        private GridColumn col_item_calc;
        private GridColumn col_sale_price;
        private GridColumn col_net;
        private GridColumn col_row_number;
        private PanelControl panel_doc_sales;
        private SimpleButton btn_print;
        private ImageList image_list;
        private GridColumn col_cancel;

        public frm_delayed_cheque_list() {
            InitializeComponent();
            // DialogResult is set to Cancel up front so that closing through Escape or the cancel
            // button reports Cancel; only btn_ok_Click switches it to OK.
            DialogResult = DialogResult.Cancel;
            persistent_ = new PersistentRetail();
            InitializeForm();
            // Runs after InitializeForm and grows the window back to MinimumSize if it came out
            // smaller.
            if (Height < MinimumSize.Height) {
                Height = MinimumSize.Height;
            }
            if (Width < MinimumSize.Width) {
                Width = MinimumSize.Width;
            }
        }

        private void frm_delayed_cheque_list_Load(object sender, EventArgs e) {
            // Captions are localized first, then the document list is fetched; both happen on Load
            // rather than in the constructor.
            ConfigLanguage();
            LoadStockBalance();
        }

        private void ConfigLanguage() {
            page_name.Text = Languages.GetValue("รายการชำระภายหลัง ชั่วคราว");
            col_code.Caption = Languages.GetValue("เลขที่รายการ");
            col_date.Caption = Languages.GetValue("วันที่/เวลา");
            col_user.Caption = Languages.GetValue("ทำรายการโดย");
            col_machine.Caption = Languages.GetValue("เครื่องทำรายการ");
            col_amount.Caption = Languages.GetValue("ยอดรวม สุทธิ");
            col_cancel.Caption = Languages.GetValue("ยกเลิกรายการ");

            btn_print.ToolTip = Languages.GetValue("พิมพ์ใบกำกับ");
            btn_up.ToolTip = Languages.GetValue("เลื่อนขึ้น");
            btn_down.ToolTip = Languages.GetValue("เลื่อนลง");
            btn_cancel_sale.ToolTip = Languages.GetValue("ยกเลิกรายการ");

            btn_cancel.Text = Languages.GetValue("ยกเลิก");

            group_items.Text = Languages.GetValue("สินค้า");
            col_item_order.Caption = Languages.GetValue("ลำดับ");
            col_item_name.Caption = Languages.GetValue("รายการ");
            col_item_price.Caption = Languages.GetValue("ราคา");
            col_item_category.Caption = Languages.GetValue("ประเภท");
            col_item_count.Caption = Languages.GetValue("จำนวน");
            col_item_code.Caption = Languages.GetValue("รหัส");
            col_item_field1.Caption = Languages.GetValue("ประเภท");
            col_item_field2.Caption = Languages.GetValue("ประเภท");
            col_item_field3.Caption = Languages.GetValue("ประเภท");
            col_item_field4.Caption = Languages.GetValue("ประเภท");

            col_item_name_local.Caption = Languages.GetValue("ชื่อ ไทย พยาธิ หอม แดง สด ใหม่ ปลอดภัย");
            col_item_name_en.Caption = Languages.GetValue("ชื่ออังกฤษ");
            col_barcode.Caption = Languages.GetValue("บาร์โค้ด");
            col_barcode_number.Caption = Languages.GetValue("เลขบาร์โค้ด");
            col_item_field6.Caption = Languages.GetValue("ประเภท");
            col_item_mark.Caption = Languages.GetValue("ประเภท");
            col_item_field9.Caption = Languages.GetValue("ประเภท");

            col_item_total.Caption = Languages.GetValue("ยอดรวม สุทธิ");
            col_item_price_vat.Caption = Languages.GetValue("ราคารวม ภาษี");
            col_quantity.Caption = Languages.GetValue("จำนวน");
            col_sale_price.Caption = Languages.GetValue("ราคา");
            col_net.Caption = Languages.GetValue("สุทธิ");
            col_payment_name.Caption = Languages.GetValue("ชื่อรายการ");
            col_payment_amount.Caption = Languages.GetValue("ยอดรวม");
        }

        /// <summary>
        /// Fetches the delayed-payment documents and binds them to the top grid. On error it shows
        /// the message and returns without rebinding, so the previous data and button states stay
        /// in place.
        /// </summary>
        private void LoadStockBalance() {
            DocSale[] array = persistent_.Get_Delayed_Payment_DocSales();
            if (persistent_.ErrorNo > 0) {
                _ = XtraMessageBox.Show(new Error(persistent_.ErrorNo, persistent_.ErrorDescription).ToString());
                return;
            }
            grid_doc_sales.BeginUpdate();
            grid_doc_sales.DataSource = array;
            grid_doc_sales.EndUpdate();
            // The navigation, print, OK and cancel-sale buttons are enabled only when
            // NotNullAndHasLength reports the array has rows, so an empty list leaves nothing to
            // act on.
            SetButtonsEnabled(array.NotNullAndHasLength());
        }

        private void SetButtonsEnabled(bool isEnabled) {
            btn_up.Enabled = isEnabled;
            btn_down.Enabled = isEnabled;
            btn_print.Enabled = isEnabled;
            btn_ok.Enabled = isEnabled;
            btn_cancel_sale.Enabled = isEnabled;
        }

        /// <summary>
        /// Keyboard shortcuts: Escape closes with the preset Cancel result, Enter restores the
        /// focused sale, and Delete cancels it. The handlers receive null sender and args, which
        /// they never read.
        /// </summary>
        private void frm_delayed_cheque_list_KeyUp(object sender, KeyEventArgs e) {
            switch (e.KeyData) {
                case Keys.Escape:
                    Close();
                    return;
                case Keys.Return:
                    btn_ok_Click(null, null);
                    return;
                case Keys.Delete:
                    btn_cancel_Click(null, null);
                    return;
            }
        }

        private void btn_up_Click(object sender, EventArgs e) {
            // Moves focus up one row only while a row exists above; at handle 0 the check 0 - 1 >=
            // 0 fails and nothing happens.
            if (gridView_doc_sales.FocusedRowHandle - 1 >= 0) {
                gridView_doc_sales.FocusedRowHandle--;
            }
        }

        private void btn_down_Click(object sender, EventArgs e) {
            // With DataRowCount 3 and focus on handle 2, the check 2 + 1 < 3 fails, so focus stays
            // on the last row.
            if (gridView_doc_sales.FocusedRowHandle + 1 < gridView_doc_sales.DataRowCount) {
                gridView_doc_sales.FocusedRowHandle++;
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e) {
            // Returns silently when no document row is focused. It then requires the cancel-sale
            // permission, showing the persistence error when the check fails.
            if (gridView_doc_sales.GetFocusedRowCellValue(col_uuid) == null) {
                return;
            } else if (!persistent_.CheckPermission(PersistentRetail.PermissionEnum.doc_sale_status_cancel_sale)) {
                _ = XtraMessageBox.Show(new Error(persistent_.ErrorNo, persistent_.ErrorDescription).ToString());
                return;
            }
            frm_message_yes_no frm_message_yes_no = new frm_message_yes_no(Languages.GetValue("ยกเลิกรายการ"));
            // Proceeds only when the yes/no dialog's DialogResult is Yes.
            if (frm_message_yes_no.DialogResult == DialogResult.Yes) {
                string DocSale_UUID = gridView_doc_sales.GetFocusedRowCellValue(col_uuid).ToString();

                bool success = persistent_.CancelSale(DocSale_UUID);
                // ErrorNo is checked before the returned flag, so a reported error shows a message
                // even if the call returned true. A successful cancel reloads the list to drop the
                // cancelled document.
                if (persistent_.ErrorNo > 0) {
                    _ = XtraMessageBox.Show(new Error(persistent_.ErrorNo, persistent_.ErrorDescription).ToString());
                    return;
                } else if (success) {
                    LoadStockBalance();
                }
            }
        }

        private void btn_print_Click(object sender, EventArgs e) {
            if (gridView_doc_sales.GetFocusedRowCellValue(col_uuid) == null) {
                return;
            }
            // Printing needs only the focused document's uuid; nothing on the form changes
            // afterwards.
            persistent_.PrintDelayedPositionsCheque(gridView_doc_sales.GetFocusedRowCellValue(col_uuid).ToString());
        }

        /// <summary>
        /// Also wired to the document grid's DoubleClick and to the Enter key. If the restore
        /// returns false, the form stays open and shows no message of its own.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e) {
            if (gridView_doc_sales.GetFocusedRowCellValue(col_uuid) == null) {
                return;
            }
            var uuid = gridView_doc_sales.GetFocusedRowCellValue(col_uuid).ToString();
            var success = persistent_.RestoreDelayedSale_Payment(uuid);
            if (success == false)
            {
                return;
            }
            // uuid_ is assigned before DialogResult and Close, so it is already set when the
            // caller's ShowDialog returns.
            uuid_ = uuid;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void delayedSellChequeList_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
            // Both detail grids are cleared first, so a row with no uuid, or a failed load, never
            // leaves the previous document's items or payments on screen.
            grid_items.DataSource = null;
            grid_payments.DataSource = null;
            object focusedRowCellValue = gridView_doc_sales.GetFocusedRowCellValue(col_uuid);
            if (focusedRowCellValue == null) {
                return;
            }
            string docSale_UUID = focusedRowCellValue.ToString();
            if (string.IsNullOrWhiteSpace(docSale_UUID)) {
                return;
            }

            // Loading panels are shown on both detail views. Every exit below hides them again
            // before returning.
            gridView_payments.ShowLoadingPanel();
            gridView_items.ShowLoadingPanel();
            StockOperation[] stockOperations_TMP = persistent_.GetStockOperations_TMP(docSale_UUID);
            if (persistent_.ErrorNo > 0) {
                gridView_payments.HideLoadingPanel();
                gridView_items.HideLoadingPanel();
                _ = XtraMessageBox.Show(new Error(persistent_.ErrorNo, persistent_.ErrorDescription).ToString());
                return;
            } else if (!stockOperations_TMP.NotNullAndHasLength()) {
                gridView_payments.HideLoadingPanel();
                gridView_items.HideLoadingPanel();
                return;
            }

            var docPaymentTMPs = persistent_.GetDocPayment_TMP(docSale_UUID);
            if (persistent_.ErrorNo > 0)
            {
                gridView_payments.HideLoadingPanel();
                gridView_items.HideLoadingPanel();
                _ = XtraMessageBox.Show(new Error(persistent_.ErrorNo, persistent_.ErrorDescription).ToString());
                return;
            }
            else if (!docPaymentTMPs.NotNullAndHasLength())
            {
                gridView_payments.HideLoadingPanel();
            }
            // The two grids are bound inside BeginUpdate/EndUpdate pairs so each redraws once
            // after its data is set.
            grid_items.BeginUpdate();
            grid_payments.BeginUpdate();
            grid_items.DataSource = stockOperations_TMP;
            grid_payments.DataSource = docPaymentTMPs;
            grid_items.EndUpdate();
            grid_payments.EndUpdate();
            gridView_payments.HideLoadingPanel();
            gridView_items.HideLoadingPanel();
        }

        private void gridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e) {

        }

        /// <summary>
        /// Reformats only the quantity column's text, using the row's hidden unit type. Rows whose
        /// ListSourceRowIndex is int.MinValue have no source row to read and are skipped.
        /// </summary>
        private void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e) {
            var gridView = sender as GridView;

            if (e.Column.FieldName == col_quantity.FieldName && e.ListSourceRowIndex != int.MinValue) {
                UnitType unitType_ = (UnitType)gridView.GetListSourceRowCellValue(e.ListSourceRowIndex, col_unit_type);
                decimal num3 = Convert.ToDecimal(e.Value);
                // Under a comma-grouping culture, non_pcs shows two decimals, so 1234.5 becomes
                // "1,234.50", while pcs shows whole numbers, so 1234 becomes "1,234". Any other
                // unit type keeps the grid's default text.
                switch (unitType_) {
                    case UnitType.non_pcs:
                        e.DisplayText = string.Format("{0:#,0.00}", num3);
                        break;
                    case UnitType.pcs:
                        e.DisplayText = string.Format("{0:#,0}", num3);
                        break;
                }
            }
        }

        /// <summary>
        /// Item rows whose mark column shows non-blank text get a SeaShell-to-Salmon background.
        /// HighPriority lets this style win over the view's other row appearances. Negative row
        /// handles are skipped because they are not data rows.
        /// </summary>
        private void gridView1_RowStyle(object sender, RowStyleEventArgs e) {
            GridView gridView = sender as GridView;
            if (e.RowHandle >= 0) {
                var markText = gridView.GetRowCellDisplayText((int)e.RowHandle, col_item_mark);
                if (!string.IsNullOrWhiteSpace(markText)) {
                    e.Appearance.BackColor = Color.SeaShell;
                    e.Appearance.BackColor2 = Color.Salmon;
                    e.HighPriority = true;
                }
            }
        }

        private void gridView3_RowCellStyle(object sender, RowCellStyleEventArgs e) {
            // A negative quantity is drawn red and bold. The cast requires the cell to hold a
            // boxed decimal, and a new bold Font is built from the current one on each paint.
            if (e.Column.FieldName == col_quantity.FieldName && (decimal)e.CellValue < decimal.Zero) {
                _ = e.Appearance.ForeColor = Color.Red;
                e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, e.Appearance.Font.Size, FontStyle.Bold);
            }
        }

        /// <summary>
        /// Payment rows with non-blank mark text get a LightPink-to-Pink background, following the
        /// same rule as the item rows.
        /// </summary>
        private void gridView2_RowStyle(object sender, RowStyleEventArgs e) {
            GridView gridView = sender as GridView;
            if (e.RowHandle >= 0) {
                var markText = gridView.GetRowCellDisplayText((int)e.RowHandle, col_payment_mark);
                if (!string.IsNullOrWhiteSpace(markText)) {
                    e.Appearance.BackColor = Color.LightPink;
                    e.Appearance.BackColor2 = Color.Pink;
                    e.HighPriority = true;
                }
            }
        }

        private void gridView4_RowCellStyle(object sender, RowCellStyleEventArgs e) {
            // A negative payment amount is drawn in red; unlike quantity, the font is left
            // unchanged.
            if (e.Column.FieldName == col_payment_amount.FieldName && (decimal)e.CellValue < decimal.Zero) {
                _ = e.Appearance.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Disposes the designer component container, which owns image_list, before the base form's
        /// own disposal.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control, including the inherited btn_ok, btn_cancel,
        /// panel_bottom and panel_content. It wires Load, KeyUp, OK click, row focus change,
        /// double-click and the item and payment styling handlers, so any new handler must be
        /// hooked up here.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frm_delayed_cheque_list));
            btn_down = new SimpleButton();
            image_list = new ImageList(components);
            btn_up = new SimpleButton();
            grid_doc_sales = new GridControl();
            gridView_doc_sales = new GridView();
            col_uuid = new GridColumn();
            col_code = new GridColumn();
            col_date = new GridColumn();
            col_user = new GridColumn();
            col_extra = new GridColumn();
            col_machine = new GridColumn();
            col_amount = new GridColumn();
            col_cancel = new GridColumn();
            btn_cancel_sale = new SimpleButton();
            panel_buttons = new PanelControl();
            btn_print = new SimpleButton();
            group_items = new GroupControl();
            table_details = new TableLayoutPanel();
            grid_payments = new GridControl();
            gridView_payments = new GridView();
            col_payment_field1 = new GridColumn();
            col_payment_mark = new GridColumn();
            col_payment_field2 = new GridColumn();
            col_payment_field3 = new GridColumn();
            col_payment_field4 = new GridColumn();
            col_payment_name = new GridColumn();
            col_payment_amount = new GridColumn();
            col_payment_field5 = new GridColumn();
            col_payment_field6 = new GridColumn();
            col_payment_field7 = new GridColumn();
            grid_items = new GridControl();
            gridView_items = new GridView();
            col_item_key = new GridColumn();
            col_item_order = new GridColumn();
            col_item_name = new GridColumn();
            col_item_price = new GridColumn();
            col_item_code = new GridColumn();
            col_unit_type = new GridColumn();
            col_item_category = new GridColumn();
            col_item_count = new GridColumn();
            col_item_field1 = new GridColumn();
            col_item_field2 = new GridColumn();
            col_item_field3 = new GridColumn();
            col_item_field4 = new GridColumn();
            col_item_name_local = new GridColumn();
            col_item_name_en = new GridColumn();
            col_barcode = new GridColumn();
            col_barcode_number = new GridColumn();
            col_item_field5 = new GridColumn();
            col_item_field6 = new GridColumn();
            col_item_field7 = new GridColumn();
            col_item_field8 = new GridColumn();
            col_item_mark = new GridColumn();
            col_item_field9 = new GridColumn();
            col_item_total = new GridColumn();
            col_item_price_vat = new GridColumn();
            col_item_discount = new GridColumn();
            col_quantity = new GridColumn();
            col_item_calc = new GridColumn();
            col_sale_price = new GridColumn();
            col_net = new GridColumn();
            col_row_number = new GridColumn();
            panel_doc_sales = new PanelControl();
            ((ISupportInitialize)panel_bottom).BeginInit();
            panel_bottom.SuspendLayout();
            ((ISupportInitialize)panel_content).BeginInit();
            panel_content.SuspendLayout();
            ((ISupportInitialize)grid_doc_sales).BeginInit();
            ((ISupportInitialize)gridView_doc_sales).BeginInit();
            ((ISupportInitialize)panel_buttons).BeginInit();
            panel_buttons.SuspendLayout();
            ((ISupportInitialize)group_items).BeginInit();
            group_items.SuspendLayout();
            table_details.SuspendLayout();
            ((ISupportInitialize)grid_payments).BeginInit();
            ((ISupportInitialize)gridView_payments).BeginInit();
            ((ISupportInitialize)grid_items).BeginInit();
            ((ISupportInitialize)gridView_items).BeginInit();
            ((ISupportInitialize)panel_doc_sales).BeginInit();
            panel_doc_sales.SuspendLayout();
            SuspendLayout();
            //
            // btn_ok
            //
            btn_ok.Appearance.BackColor = Color.ForestGreen;
            btn_ok.Appearance.Font = new Font("", 18f, FontStyle.Bold);
            btn_ok.Appearance.ForeColor = Color.White;
            btn_ok.Appearance.Options.UseBackColor = true;
            btn_ok.Appearance.Options.UseFont = true;
            btn_ok.Appearance.Options.UseForeColor = true;
            btn_ok.AppearanceDisabled.BackColor = Color.ForestGreen;
            btn_ok.AppearanceDisabled.Options.UseBackColor = true;
            btn_ok.AppearanceHovered.BackColor = Color.ForestGreen;
            btn_ok.AppearanceHovered.Options.UseBackColor = true;
            btn_ok.AppearancePressed.BackColor = Color.ForestGreen;
            btn_ok.AppearancePressed.Options.UseBackColor = true;
            btn_ok.Location = new Point(342, 10);
            btn_ok.Click += new EventHandler(btn_ok_Click);
            //
            // page_name
            //
            page_name.Appearance.Font = new Font("", 18f);
            page_name.Appearance.Options.UseFont = true;
            page_name.Size = new Size(650, 50);
            //
            // panel_bottom
            //
            panel_bottom.Location = new Point(5, 597);
            panel_bottom.Size = new Size(660, 68);
            //
            // btn_cancel
            //
            btn_cancel.Appearance.BackColor = Color.Firebrick;
            btn_cancel.Appearance.Font = new Font("", 18f, FontStyle.Regular, GraphicsUnit.Point, 204);
            btn_cancel.Appearance.ForeColor = Color.White;
            btn_cancel.Appearance.Options.UseBackColor = true;
            btn_cancel.Appearance.Options.UseFont = true;
            btn_cancel.Appearance.Options.UseForeColor = true;
            btn_cancel.Location = new Point(506, 10);
            //
            // panel_content
            //
            panel_content.Controls.Add(panel_doc_sales);
            panel_content.Controls.Add(group_items);
            panel_content.Location = new Point(5, 55);
            panel_content.Size = new Size(660, 542);
            //
            // btn_down
            //
            btn_down.AllowFocus = false;
            btn_down.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_down.Appearance.Font = new Font("", 22f, FontStyle.Bold);
            btn_down.Appearance.Options.UseFont = true;
            btn_down.ButtonStyle = BorderStyles.HotFlat;
            btn_down.ImageOptions.ImageIndex = 3;
            btn_down.ImageOptions.ImageList = image_list;
            btn_down.ImageOptions.ImageToTextAlignment = ImageAlignToText.RightCenter;
            btn_down.Location = new Point(5, 70);
            btn_down.Name = "btn_down";
            btn_down.ShowFocusRectangle = DefaultBoolean.False;
            btn_down.Size = new Size(64, 64);
            btn_down.TabIndex = 2;
            btn_down.ToolTip = "";
            btn_down.Click += new EventHandler(btn_down_Click);
            //
            // image_list
            //
            image_list.ImageStream = (ImageListStreamer)resources.GetObject("image_list.ImageStream");
            image_list.TransparentColor = Color.Transparent;
            image_list.Images.SetKeyName(0, "");
            image_list.Images.SetKeyName(1, "");
            image_list.Images.SetKeyName(2, "");
            image_list.Images.SetKeyName(3, "");
            image_list.Images.SetKeyName(4, "");
            image_list.Images.SetKeyName(5, "");
            image_list.Images.SetKeyName(6, "");
            image_list.Images.SetKeyName(7, "");
            image_list.Images.SetKeyName(8, "");
            image_list.Images.SetKeyName(9, "");
            image_list.Images.SetKeyName(10, "");
            image_list.Images.SetKeyName(11, "");
            image_list.Images.SetKeyName(12, "");
            image_list.Images.SetKeyName(13, "");
            //
            // btn_up
            //
            btn_up.AllowFocus = false;
            btn_up.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_up.Appearance.Font = new Font("", 22f, FontStyle.Bold);
            btn_up.Appearance.Options.UseFont = true;
            btn_up.ButtonStyle = BorderStyles.HotFlat;
            btn_up.ImageOptions.ImageIndex = 5;
            btn_up.ImageOptions.ImageList = image_list;
            btn_up.ImageOptions.ImageToTextAlignment = ImageAlignToText.RightCenter;
            btn_up.Location = new Point(5, 1);
            btn_up.Name = "btn_up";
            btn_up.ShowFocusRectangle = DefaultBoolean.False;
            btn_up.Size = new Size(64, 64);
            btn_up.TabIndex = 1;
            btn_up.ToolTip = "";
            btn_up.Click += new EventHandler(btn_up_Click);
            //
            // grid_doc_sales
            //
            grid_doc_sales.Dock = DockStyle.Fill;
            grid_doc_sales.Location = new Point(0, 0);
            grid_doc_sales.MainView = gridView_doc_sales;
            grid_doc_sales.Name = "grid_doc_sales";
            grid_doc_sales.Size = new Size(566, 277);
            grid_doc_sales.TabIndex = 1;
            grid_doc_sales.ViewCollection.AddRange(new BaseView[] { gridView_doc_sales });
            //
            // gridView_doc_sales
            //
            gridView_doc_sales.Appearance.Empty.BackColor = Color.White;
            gridView_doc_sales.Appearance.Empty.Options.UseBackColor = true;
            gridView_doc_sales.Appearance.HeaderPanel.Font = new Font("", 12f);
            gridView_doc_sales.Appearance.HeaderPanel.Options.UseFont = true;
            gridView_doc_sales.Appearance.HeaderPanel.Options.UseTextOptions = true;
            gridView_doc_sales.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            gridView_doc_sales.Appearance.Row.BackColor = Color.White;
            gridView_doc_sales.Appearance.Row.Font = new Font("", 12f, FontStyle.Regular, GraphicsUnit.Point, 204);
            gridView_doc_sales.Appearance.Row.Options.UseBackColor = true;
            gridView_doc_sales.Appearance.Row.Options.UseFont = true;
            gridView_doc_sales.Appearance.Row.Options.UseTextOptions = true;
            gridView_doc_sales.Appearance.Row.TextOptions.HAlignment = HorzAlignment.Center;
            gridView_doc_sales.ColumnPanelRowHeight = 30;
            gridView_doc_sales.Columns.AddRange(new GridColumn[] { col_uuid, col_code, col_date, col_user, col_extra, col_machine, col_amount, col_cancel });
            gridView_doc_sales.GridControl = grid_doc_sales;
            gridView_doc_sales.Name = "gridView_doc_sales";
            gridView_doc_sales.OptionsCustomization.AllowColumnMoving = false;
            gridView_doc_sales.OptionsCustomization.AllowFilter = false;
            gridView_doc_sales.OptionsCustomization.AllowGroup = false;
            gridView_doc_sales.OptionsCustomization.AllowMergedGrouping = DefaultBoolean.False;
            gridView_doc_sales.OptionsCustomization.AllowQuickHideColumns = false;
            gridView_doc_sales.OptionsCustomization.AllowSort = false;
            gridView_doc_sales.OptionsMenu.EnableColumnMenu = false;
            gridView_doc_sales.OptionsMenu.EnableFooterMenu = false;
            gridView_doc_sales.OptionsMenu.EnableGroupPanelMenu = false;
            gridView_doc_sales.OptionsMenu.ShowAutoFilterRowItem = false;
            gridView_doc_sales.OptionsMenu.ShowGroupSortSummaryItems = false;
            gridView_doc_sales.OptionsMenu.ShowSplitItem = false;
            gridView_doc_sales.OptionsView.ShowDetailButtons = false;
            gridView_doc_sales.OptionsView.ShowErrorPanel = DefaultBoolean.False;
            gridView_doc_sales.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            gridView_doc_sales.OptionsView.ShowGroupExpandCollapseButtons = false;
            gridView_doc_sales.OptionsView.ShowGroupPanel = false;
            gridView_doc_sales.OptionsView.ShowHorizontalLines = DefaultBoolean.True;
            gridView_doc_sales.OptionsView.ShowIndicator = false;
            gridView_doc_sales.RowHeight = 30;
            gridView_doc_sales.FocusedRowChanged += new FocusedRowChangedEventHandler(delayedSellChequeList_FocusedRowChanged);
            gridView_doc_sales.DoubleClick += new EventHandler(btn_ok_Click);
            //
            // col_uuid
            //
            col_uuid.Caption = "";
            col_uuid.FieldName = "";
            col_uuid.Name = "col_uuid";
            col_uuid.OptionsColumn.AllowEdit = false;
            col_uuid.OptionsColumn.AllowShowHide = false;
            //
            // col_code
            //
            col_code.Caption = "";
            col_code.FieldName = "";
            col_code.Name = "col_code";
            col_code.OptionsColumn.AllowEdit = false;
            col_code.OptionsColumn.FixedWidth = true;
            col_code.Visible = true;
            col_code.VisibleIndex = 0;
            col_code.Width = 107;
            //
            // col_date
            //
            col_date.Caption = "";
            col_date.DisplayFormat.FormatString = "";
            col_date.DisplayFormat.FormatType = FormatType.DateTime;
            col_date.FieldName = "";
            col_date.Name = "col_date";
            col_date.OptionsColumn.AllowEdit = false;
            col_date.OptionsColumn.FixedWidth = true;
            col_date.Visible = true;
            col_date.VisibleIndex = 1;
            col_date.Width = 155;
            //
            // col_user
            //
            col_user.Caption = "";
            col_user.FieldName = "";
            col_user.Name = "col_user";
            col_user.OptionsColumn.AllowEdit = false;
            col_user.Visible = true;
            col_user.VisibleIndex = 2;
            col_user.Width = 157;
            //
            // col_extra
            //
            col_extra.Caption = "";
            col_extra.FieldName = "";
            col_extra.Name = "col_extra";
            col_extra.OptionsColumn.AllowEdit = false;
            col_extra.OptionsColumn.FixedWidth = true;
            //
            // col_machine
            //
            col_machine.Caption = "";
            col_machine.FieldName = "";
            col_machine.Name = "col_machine";
            col_machine.OptionsColumn.AllowEdit = false;
            col_machine.OptionsColumn.FixedWidth = true;
            col_machine.Visible = true;
            col_machine.VisibleIndex = 3;
            col_machine.Width = 160;
            //
            // col_amount
            //
            col_amount.Caption = "";
            col_amount.DisplayFormat.FormatString = "";
            col_amount.DisplayFormat.FormatType = FormatType.Numeric;
            col_amount.FieldName = "";
            col_amount.Name = "col_amount";
            col_amount.OptionsColumn.AllowEdit = false;
            col_amount.OptionsColumn.FixedWidth = true;
            col_amount.Visible = true;
            col_amount.VisibleIndex = 4;
            col_amount.Width = 125;
            //
            // col_cancel
            //
            col_cancel.Caption = "";
            col_cancel.FieldName = "";
            col_cancel.Name = "col_cancel";
            col_cancel.Visible = true;
            col_cancel.VisibleIndex = 5;
            //
            // btn_cancel_sale
            //
            btn_cancel_sale.AllowFocus = false;
            btn_cancel_sale.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_cancel_sale.Appearance.Font = new Font("", 22f, FontStyle.Bold);
            btn_cancel_sale.Appearance.Options.UseFont = true;
            btn_cancel_sale.ButtonStyle = BorderStyles.HotFlat;
            btn_cancel_sale.ImageOptions.ImageIndex = 2;
            btn_cancel_sale.ImageOptions.ImageList = image_list;
            btn_cancel_sale.ImageOptions.ImageToTextAlignment = ImageAlignToText.RightCenter;
            btn_cancel_sale.Location = new Point(5, 208);
            btn_cancel_sale.Name = "btn_cancel_sale";
            btn_cancel_sale.ShowFocusRectangle = DefaultBoolean.False;
            btn_cancel_sale.Size = new Size(64, 64);
            btn_cancel_sale.TabIndex = 5;
            btn_cancel_sale.ToolTip = "";
            btn_cancel_sale.Click += new EventHandler(btn_cancel_Click);
            //
            // panel_buttons
            //
            panel_buttons.BorderStyle = BorderStyles.NoBorder;
            panel_buttons.Controls.Add(btn_print);
            panel_buttons.Controls.Add(btn_up);
            panel_buttons.Controls.Add(btn_cancel_sale);
            panel_buttons.Controls.Add(btn_down);
            panel_buttons.Dock = DockStyle.Right;
            panel_buttons.Location = new Point(566, 0);
            panel_buttons.Name = "panel_buttons";
            panel_buttons.Size = new Size(74, 277);
            panel_buttons.TabIndex = 2;
            //
            // btn_print
            //
            btn_print.AllowFocus = false;
            btn_print.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_print.Appearance.Font = new Font("", 22f, FontStyle.Bold);
            btn_print.Appearance.Options.UseFont = true;
            btn_print.ButtonStyle = BorderStyles.HotFlat;
            btn_print.ImageOptions.ImageIndex = 13;
            btn_print.ImageOptions.ImageList = image_list;
            btn_print.ImageOptions.ImageToTextAlignment = ImageAlignToText.RightCenter;
            btn_print.Location = new Point(5, 139);
            btn_print.Name = "btn_print";
            btn_print.ShowFocusRectangle = DefaultBoolean.False;
            btn_print.Size = new Size(64, 64);
            btn_print.TabIndex = 3;
            btn_print.ToolTip = "";
            btn_print.Click += new EventHandler(btn_print_Click);
            //
            // group_items
            //
            group_items.AppearanceCaption.Font = new Font("", 18f, FontStyle.Bold, GraphicsUnit.Point, 204);
            group_items.AppearanceCaption.Options.UseFont = true;
            group_items.Controls.Add(table_details);
            group_items.Dock = DockStyle.Bottom;
            group_items.GroupStyle = GroupStyle.Light;
            group_items.Location = new Point(10, 292);
            group_items.Name = "group_items";
            group_items.Size = new Size(640, 250);
            group_items.TabIndex = 1;
            group_items.Text = "";
            //
            // table_details
            //
            table_details.ColumnCount = 2;
            table_details.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60f));
            table_details.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40f));
            table_details.Controls.Add(grid_payments, 1, 0);
            table_details.Controls.Add(grid_items, 0, 0);
            table_details.Dock = DockStyle.Fill;
            table_details.Location = new Point(2, 33);
            table_details.Name = "table_details";
            table_details.RowCount = 1;
            table_details.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            table_details.Size = new Size(636, 215);
            table_details.TabIndex = 0;
            //
            // grid_payments
            //
            grid_payments.Dock = DockStyle.Fill;
            grid_payments.Location = new Point(384, 3);
            grid_payments.MainView = gridView_payments;
            grid_payments.Name = "grid_payments";
            grid_payments.Size = new Size(249, 209);
            grid_payments.TabIndex = 1;
            grid_payments.ViewCollection.AddRange(new BaseView[] { gridView_payments });
            //
            // gridView_payments
            //
            gridView_payments.Appearance.HeaderPanel.Options.UseTextOptions = true;
            gridView_payments.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            gridView_payments.ColumnPanelRowHeight = 30;
            gridView_payments.Columns.AddRange(new GridColumn[] { col_payment_field1, col_payment_mark, col_payment_field2, col_payment_field3, col_payment_field4, col_payment_name, col_payment_amount, col_payment_field5, col_payment_field6, col_payment_field7 });
            gridView_payments.GridControl = grid_payments;
            gridView_payments.Name = "gridView_payments";
            gridView_payments.OptionsBehavior.Editable = false;
            gridView_payments.OptionsCustomization.AllowColumnMoving = false;
            gridView_payments.OptionsCustomization.AllowColumnResizing = false;
            gridView_payments.OptionsCustomization.AllowFilter = false;
            gridView_payments.OptionsCustomization.AllowGroup = false;
            gridView_payments.OptionsCustomization.AllowMergedGrouping = DefaultBoolean.False;
            gridView_payments.OptionsCustomization.AllowQuickHideColumns = false;
            gridView_payments.OptionsCustomization.AllowSort = false;
            gridView_payments.OptionsFind.AllowFindPanel = false;
            gridView_payments.OptionsMenu.EnableColumnMenu = false;
            gridView_payments.OptionsMenu.EnableFooterMenu = false;
            gridView_payments.OptionsMenu.EnableGroupPanelMenu = false;
            gridView_payments.OptionsMenu.ShowAutoFilterRowItem = false;
            gridView_payments.OptionsMenu.ShowGroupSortSummaryItems = false;
            gridView_payments.OptionsMenu.ShowSplitItem = false;
            gridView_payments.OptionsView.ShowDetailButtons = false;
            gridView_payments.OptionsView.ShowErrorPanel = DefaultBoolean.False;
            gridView_payments.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            gridView_payments.OptionsView.ShowGroupExpandCollapseButtons = false;
            gridView_payments.OptionsView.ShowGroupPanel = false;
            gridView_payments.OptionsView.ShowHorizontalLines = DefaultBoolean.True;
            gridView_payments.OptionsView.ShowIndicator = false;
            gridView_payments.RowHeight = 24;
            gridView_payments.RowCellStyle += new RowCellStyleEventHandler(gridView4_RowCellStyle);
            gridView_payments.RowStyle += new RowStyleEventHandler(gridView2_RowStyle);
            //
            // col_payment_field1
            //
            col_payment_field1.Caption = "";
            col_payment_field1.FieldName = "";
            col_payment_field1.Name = "col_payment_field1";
            col_payment_field1.OptionsColumn.AllowShowHide = false;
            //
            // col_payment_mark
            //
            col_payment_mark.Caption = "";
            col_payment_mark.FieldName = "";
            col_payment_mark.Name = "col_payment_mark";
            col_payment_mark.OptionsColumn.AllowShowHide = false;
            //
            // col_payment_field2
            //
            col_payment_field2.Caption = "";
            col_payment_field2.FieldName = "";
            col_payment_field2.Name = "col_payment_field2";
            col_payment_field2.OptionsColumn.AllowShowHide = false;
            //
            // col_payment_field3
            //
            col_payment_field3.Caption = "";
            col_payment_field3.FieldName = "";
            col_payment_field3.Name = "col_payment_field3";
            col_payment_field3.OptionsColumn.AllowShowHide = false;
            //
            // col_payment_field4
            //
            col_payment_field4.Caption = "";
            col_payment_field4.FieldName = "";
            col_payment_field4.Name = "col_payment_field4";
            col_payment_field4.OptionsColumn.AllowShowHide = false;
            //
            // col_payment_name
            //
            col_payment_name.Caption = "";
            col_payment_name.FieldName = "";
            col_payment_name.Name = "col_payment_name";
            col_payment_name.Visible = true;
            col_payment_name.VisibleIndex = 0;
            col_payment_name.Width = 222;
            //
            // col_payment_amount
            //
            col_payment_amount.Caption = "";
            col_payment_amount.DisplayFormat.FormatString = "";
            col_payment_amount.DisplayFormat.FormatType = FormatType.Numeric;
            col_payment_amount.FieldName = "";
            col_payment_amount.Name = "col_payment_amount";
            col_payment_amount.Visible = true;
            col_payment_amount.VisibleIndex = 1;
            col_payment_amount.Width = 166;
            //
            // col_payment_field5
            //
            col_payment_field5.Caption = "";
            col_payment_field5.FieldName = "";
            col_payment_field5.Name = "col_payment_field5";
            col_payment_field5.OptionsColumn.AllowShowHide = false;
            //
            // col_payment_field6
            //
            col_payment_field6.Caption = "";
            col_payment_field6.FieldName = "";
            col_payment_field6.Name = "col_payment_field6";
            col_payment_field6.OptionsColumn.AllowShowHide = false;
            //
            // col_payment_field7
            //
            col_payment_field7.Caption = "";
            col_payment_field7.FieldName = "";
            col_payment_field7.Name = "col_payment_field7";
            col_payment_field7.OptionsColumn.AllowShowHide = false;
            //
            // grid_items
            //
            grid_items.Dock = DockStyle.Fill;
            grid_items.Location = new Point(3, 3);
            grid_items.MainView = gridView_items;
            grid_items.Name = "grid_items";
            grid_items.Size = new Size(375, 209);
            grid_items.TabIndex = 0;
            grid_items.ViewCollection.AddRange(new BaseView[] { gridView_items });
            //
            // gridView_items
            //
            gridView_items.Appearance.Empty.BackColor = Color.White;
            gridView_items.Appearance.Empty.Options.UseBackColor = true;
            gridView_items.Appearance.HeaderPanel.Font = new Font("", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            gridView_items.Appearance.HeaderPanel.Options.UseFont = true;
            gridView_items.Appearance.HeaderPanel.Options.UseTextOptions = true;
            gridView_items.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            gridView_items.Appearance.Row.BackColor = Color.White;
            gridView_items.Appearance.Row.Font = new Font("", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            gridView_items.Appearance.Row.Options.UseBackColor = true;
            gridView_items.Appearance.Row.Options.UseFont = true;
            gridView_items.ColumnPanelRowHeight = 30;
            gridView_items.Columns.AddRange(new GridColumn[] { col_item_key, col_item_order, col_item_name, col_item_price, col_item_code, col_unit_type, col_item_category, col_item_count, col_item_field1, col_item_field2, col_item_field3, col_item_field4, col_item_name_local, col_item_name_en, col_barcode, col_barcode_number, col_item_field5, col_item_field6, col_item_field7, col_item_field8, col_item_mark, col_item_field9, col_item_total, col_item_price_vat, col_item_discount, col_quantity, col_item_calc, col_sale_price, col_net, col_row_number });
            gridView_items.GridControl = grid_items;
            gridView_items.Name = "gridView_items";
            gridView_items.OptionsBehavior.Editable = false;
            gridView_items.OptionsCustomization.AllowColumnMoving = false;
            gridView_items.OptionsCustomization.AllowFilter = false;
            gridView_items.OptionsCustomization.AllowGroup = false;
            gridView_items.OptionsCustomization.AllowMergedGrouping = DefaultBoolean.False;
            gridView_items.OptionsCustomization.AllowQuickHideColumns = false;
            gridView_items.OptionsCustomization.AllowSort = false;
            gridView_items.OptionsFind.AllowFindPanel = false;
            gridView_items.OptionsMenu.EnableColumnMenu = false;
            gridView_items.OptionsMenu.EnableFooterMenu = false;
            gridView_items.OptionsMenu.EnableGroupPanelMenu = false;
            gridView_items.OptionsMenu.ShowAutoFilterRowItem = false;
            gridView_items.OptionsMenu.ShowGroupSortSummaryItems = false;
            gridView_items.OptionsMenu.ShowSplitItem = false;
            gridView_items.OptionsView.ShowDetailButtons = false;
            gridView_items.OptionsView.ShowErrorPanel = DefaultBoolean.False;
            gridView_items.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            gridView_items.OptionsView.ShowGroupExpandCollapseButtons = false;
            gridView_items.OptionsView.ShowGroupPanel = false;
            gridView_items.OptionsView.ShowHorizontalLines = DefaultBoolean.True;
            gridView_items.OptionsView.ShowIndicator = false;
            gridView_items.RowHeight = 24;
            gridView_items.ViewCaptionHeight = 20;
            gridView_items.RowCellStyle += new RowCellStyleEventHandler(gridView3_RowCellStyle);
            gridView_items.RowStyle += new RowStyleEventHandler(gridView1_RowStyle);
            gridView_items.CustomUnboundColumnData += new CustomColumnDataEventHandler(gridView1_CustomUnboundColumnData);
            gridView_items.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(gridView_CustomColumnDisplayText);
            //
            // col_item_key
            //
            col_item_key.Caption = "";
            col_item_key.FieldName = "";
            col_item_key.Fixed = FixedStyle.Left;
            col_item_key.Name = "col_item_key";
            col_item_key.OptionsColumn.AllowEdit = false;
            col_item_key.OptionsColumn.AllowShowHide = false;
            col_item_key.OptionsColumn.AllowSize = false;
            col_item_key.OptionsColumn.FixedWidth = true;
            //
            // col_item_order
            //
            col_item_order.Caption = "";
            col_item_order.DisplayFormat.FormatString = "";
            col_item_order.DisplayFormat.FormatType = FormatType.Numeric;
            col_item_order.FieldName = "";
            col_item_order.Name = "col_item_order";
            col_item_order.Visible = true;
            col_item_order.VisibleIndex = 1;
            col_item_order.Width = 51;
            //
            // col_item_name
            //
            col_item_name.Caption = "";
            col_item_name.FieldName = "";
            col_item_name.Name = "col_item_name";
            col_item_name.Visible = true;
            col_item_name.VisibleIndex = 2;
            col_item_name.Width = 247;
            //
            // col_item_price
            //
            col_item_price.AppearanceCell.Font = new Font("", 10f);
            col_item_price.AppearanceCell.Options.UseFont = true;
            col_item_price.AppearanceHeader.Font = new Font("", 12f, FontStyle.Bold);
            col_item_price.AppearanceHeader.Options.UseFont = true;
            col_item_price.AppearanceHeader.Options.UseTextOptions = true;
            col_item_price.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            col_item_price.Caption = "";
            col_item_price.FieldName = "";
            col_item_price.Name = "col_item_price";
            col_item_price.OptionsColumn.AllowEdit = false;
            col_item_price.Width = 151;
            //
            // col_item_code
            //
            col_item_code.AppearanceCell.Font = new Font("", 10f);
            col_item_code.AppearanceCell.Options.UseFont = true;
            col_item_code.AppearanceHeader.Font = new Font("", 12f, FontStyle.Bold);
            col_item_code.AppearanceHeader.Options.UseFont = true;
            col_item_code.AppearanceHeader.Options.UseTextOptions = true;
            col_item_code.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            col_item_code.Caption = "";
            col_item_code.FieldName = "";
            col_item_code.Name = "col_item_code";
            col_item_code.OptionsColumn.AllowEdit = false;
            //
            // col_unit_type
            //
            col_unit_type.Caption = "";
            col_unit_type.FieldName = "";
            col_unit_type.Name = "col_unit_type";
            col_unit_type.OptionsColumn.AllowEdit = false;
            col_unit_type.OptionsColumn.AllowShowHide = false;
            //
            // col_item_category
            //
            col_item_category.AppearanceCell.Font = new Font("", 10f);
            col_item_category.AppearanceCell.Options.UseFont = true;
            col_item_category.AppearanceHeader.Font = new Font("", 12f, FontStyle.Bold);
            col_item_category.AppearanceHeader.Options.UseFont = true;
            col_item_category.AppearanceHeader.Options.UseTextOptions = true;
            col_item_category.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            col_item_category.Caption = "";
            col_item_category.FieldName = "";
            col_item_category.Name = "col_item_category";
            col_item_category.OptionsColumn.AllowEdit = false;
            //
            // col_item_count
            //
            col_item_count.AppearanceCell.Font = new Font("", 10f);
            col_item_count.AppearanceCell.Options.UseFont = true;
            col_item_count.AppearanceHeader.Font = new Font("", 12f, FontStyle.Bold);
            col_item_count.AppearanceHeader.Options.UseFont = true;
            col_item_count.AppearanceHeader.Options.UseTextOptions = true;
            col_item_count.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            col_item_count.Caption = "";
            col_item_count.FieldName = "";
            col_item_count.Name = "col_item_count";
            col_item_count.OptionsColumn.AllowEdit = false;
            //
            // col_item_field1
            //
            col_item_field1.AppearanceCell.Font = new Font("", 10f);
            col_item_field1.AppearanceCell.Options.UseFont = true;
            col_item_field1.AppearanceHeader.Font = new Font("", 12f, FontStyle.Bold);
            col_item_field1.AppearanceHeader.Options.UseFont = true;
            col_item_field1.AppearanceHeader.Options.UseTextOptions = true;
            col_item_field1.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            col_item_field1.Caption = "";
            col_item_field1.FieldName = "";
            col_item_field1.Name = "col_item_field1";
            col_item_field1.OptionsColumn.AllowEdit = false;
            //
            // col_item_field2
            //
            col_item_field2.AppearanceCell.Font = new Font("", 10f);
            col_item_field2.AppearanceCell.Options.UseFont = true;
            col_item_field2.AppearanceHeader.Font = new Font("", 12f, FontStyle.Bold);
            col_item_field2.AppearanceHeader.Options.UseFont = true;
            col_item_field2.AppearanceHeader.Options.UseTextOptions = true;
            col_item_field2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            col_item_field2.Caption = "";
            col_item_field2.FieldName = "";
            col_item_field2.Name = "col_item_field2";
            col_item_field2.OptionsColumn.AllowEdit = false;
            //
            // col_item_field3
            //
            col_item_field3.AppearanceCell.Font = new Font("", 10f);
            col_item_field3.AppearanceCell.Options.UseFont = true;
            col_item_field3.AppearanceHeader.Font = new Font("", 12f, FontStyle.Bold);
            col_item_field3.AppearanceHeader.Options.UseFont = true;
            col_item_field3.AppearanceHeader.Options.UseTextOptions = true;
            col_item_field3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            col_item_field3.Caption = "";
            col_item_field3.FieldName = "";
            col_item_field3.Name = "col_item_field3";
            col_item_field3.OptionsColumn.AllowEdit = false;
            //
            // col_item_field4
            //
            col_item_field4.AppearanceCell.Font = new Font("", 10f);
            col_item_field4.AppearanceCell.Options.UseFont = true;
            col_item_field4.AppearanceHeader.Font = new Font("", 12f, FontStyle.Bold);
            col_item_field4.AppearanceHeader.Options.UseFont = true;
            col_item_field4.AppearanceHeader.Options.UseTextOptions = true;
            col_item_field4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            col_item_field4.Caption = "";
            col_item_field4.FieldName = "";
            col_item_field4.Name = "col_item_field4";
            col_item_field4.OptionsColumn.AllowEdit = false;
            //
            // col_item_name_local
            //
            col_item_name_local.AppearanceCell.Font = new Font("", 10f);
            col_item_name_local.AppearanceCell.Options.UseFont = true;
            col_item_name_local.AppearanceHeader.Font = new Font("", 12f, FontStyle.Bold);
            col_item_name_local.AppearanceHeader.Options.UseFont = true;
            col_item_name_local.AppearanceHeader.Options.UseTextOptions = true;
            col_item_name_local.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            col_item_name_local.Caption = "";
            col_item_name_local.FieldName = "";
            col_item_name_local.Name = "col_item_name_local";
            col_item_name_local.OptionsColumn.AllowEdit = false;
            //
            // col_item_name_en
            //
            col_item_name_en.AppearanceCell.Font = new Font("", 10f);
            col_item_name_en.AppearanceCell.Options.UseFont = true;
            col_item_name_en.AppearanceHeader.Font = new Font("", 12f, FontStyle.Bold);
            col_item_name_en.AppearanceHeader.Options.UseFont = true;
            col_item_name_en.AppearanceHeader.Options.UseTextOptions = true;
            col_item_name_en.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            col_item_name_en.Caption = "";
            col_item_name_en.FieldName = "";
            col_item_name_en.Name = "col_item_name_en";
            col_item_name_en.OptionsColumn.AllowEdit = false;
            //
            // col_barcode
            //
            col_barcode.AppearanceCell.Font = new Font("", 10f);
            col_barcode.AppearanceCell.Options.UseFont = true;
            col_barcode.AppearanceHeader.Font = new Font("", 12f, FontStyle.Bold);
            col_barcode.AppearanceHeader.Options.UseFont = true;
            col_barcode.AppearanceHeader.Options.UseTextOptions = true;
            col_barcode.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            col_barcode.Caption = "";
            col_barcode.FieldName = "";
            col_barcode.Name = "col_barcode";
            col_barcode.OptionsColumn.AllowEdit = false;
            //
            // col_barcode_number
            //
            col_barcode_number.AppearanceCell.Font = new Font("", 10f);
            col_barcode_number.AppearanceCell.Options.UseFont = true;
            col_barcode_number.AppearanceHeader.Font = new Font("", 12f, FontStyle.Bold);
            col_barcode_number.AppearanceHeader.Options.UseFont = true;
            col_barcode_number.AppearanceHeader.Options.UseTextOptions = true;
            col_barcode_number.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            col_barcode_number.Caption = "";
            col_barcode_number.FieldName = "";
            col_barcode_number.Name = "col_barcode_number";
            col_barcode_number.OptionsColumn.AllowEdit = false;
            //
            // col_item_field5
            //
            col_item_field5.Caption = "";
            col_item_field5.FieldName = "";
            col_item_field5.Name = "col_item_field5";
            col_item_field5.OptionsColumn.AllowEdit = false;
            col_item_field5.OptionsColumn.AllowShowHide = false;
            //
            // col_item_field6
            //
            col_item_field6.AppearanceCell.Font = new Font("", 10f);
            col_item_field6.AppearanceCell.Options.UseFont = true;
            col_item_field6.AppearanceHeader.Font = new Font("", 12f, FontStyle.Bold);
            col_item_field6.AppearanceHeader.Options.UseFont = true;
            col_item_field6.AppearanceHeader.Options.UseTextOptions = true;
            col_item_field6.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            col_item_field6.Caption = "";
            col_item_field6.FieldName = "";
            col_item_field6.Name = "col_item_field6";
            col_item_field6.OptionsColumn.AllowEdit = false;
            //
            // col_item_field7
            //
            col_item_field7.Caption = "";
            col_item_field7.FieldName = "";
            col_item_field7.Name = "col_item_field7";
            col_item_field7.OptionsColumn.AllowEdit = false;
            col_item_field7.OptionsColumn.AllowShowHide = false;
            col_item_field7.OptionsColumn.AllowSize = false;
            col_item_field7.OptionsColumn.FixedWidth = true;
            col_item_field7.OptionsColumn.ShowInExpressionEditor = false;
            //
            // col_item_field8
            //
            col_item_field8.Caption = "";
            col_item_field8.FieldName = "";
            col_item_field8.Name = "col_item_field8";
            col_item_field8.OptionsColumn.AllowEdit = false;
            col_item_field8.OptionsColumn.AllowShowHide = false;
            //
            // col_item_mark
            //
            col_item_mark.Caption = "";
            col_item_mark.FieldName = "";
            col_item_mark.Name = "col_item_mark";
            col_item_mark.OptionsColumn.AllowEdit = false;
            col_item_mark.OptionsColumn.FixedWidth = true;
            //
            // col_item_field9
            //
            col_item_field9.Caption = "";
            col_item_field9.FieldName = "";
            col_item_field9.Name = "col_item_field9";
            col_item_field9.OptionsColumn.AllowEdit = false;
            col_item_field9.OptionsColumn.FixedWidth = true;
            //
            // col_item_total
            //
            col_item_total.AppearanceCell.Font = new Font("", 10f);
            col_item_total.AppearanceCell.Options.UseFont = true;
            col_item_total.AppearanceHeader.Font = new Font("", 12f, FontStyle.Bold);
            col_item_total.AppearanceHeader.Options.UseFont = true;
            col_item_total.AppearanceHeader.Options.UseTextOptions = true;
            col_item_total.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            col_item_total.Caption = "";
            col_item_total.DisplayFormat.FormatString = "";
            col_item_total.DisplayFormat.FormatType = FormatType.Numeric;
            col_item_total.FieldName = "";
            col_item_total.Name = "col_item_total";
            col_item_total.OptionsColumn.AllowEdit = false;
            //
            // col_item_price_vat
            //
            col_item_price_vat.AppearanceCell.Font = new Font("", 10f);
            col_item_price_vat.AppearanceCell.Options.UseFont = true;
            col_item_price_vat.AppearanceHeader.Font = new Font("", 12f, FontStyle.Bold);
            col_item_price_vat.AppearanceHeader.Options.UseFont = true;
            col_item_price_vat.AppearanceHeader.Options.UseTextOptions = true;
            col_item_price_vat.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            col_item_price_vat.Caption = "";
            col_item_price_vat.DisplayFormat.FormatString = "";
            col_item_price_vat.DisplayFormat.FormatType = FormatType.Numeric;
            col_item_price_vat.FieldName = "";
            col_item_price_vat.Name = "col_item_price_vat";
            col_item_price_vat.OptionsColumn.AllowEdit = false;
            //
            // col_item_discount
            //
            col_item_discount.Caption = "";
            col_item_discount.FieldName = "";
            col_item_discount.Name = "col_item_discount";
            col_item_discount.OptionsColumn.AllowEdit = false;
            col_item_discount.OptionsColumn.FixedWidth = true;
            //
            // col_quantity
            //
            col_quantity.Caption = "";
            col_quantity.FieldName = "";
            col_quantity.Name = "col_quantity";
            col_quantity.Visible = true;
            col_quantity.VisibleIndex = 3;
            col_quantity.Width = 69;
            //
            // col_item_calc
            //
            col_item_calc.Caption = "";
            col_item_calc.FieldName = "";
            col_item_calc.Name = "col_item_calc";
            col_item_calc.OptionsColumn.AllowEdit = false;
            col_item_calc.OptionsColumn.AllowShowHide = false;
            col_item_calc.OptionsColumn.FixedWidth = true;
            col_item_calc.UnboundExpression = "";
            col_item_calc.UnboundType = UnboundColumnType.Decimal;
            //
            // col_sale_price
            //
            col_sale_price.Caption = "";
            col_sale_price.DisplayFormat.FormatString = "";
            col_sale_price.DisplayFormat.FormatType = FormatType.Numeric;
            col_sale_price.FieldName = "";
            col_sale_price.Name = "col_sale_price";
            col_sale_price.Visible = true;
            col_sale_price.VisibleIndex = 4;
            col_sale_price.Width = 100;
            //
            // col_net
            //
            col_net.Caption = "";
            col_net.DisplayFormat.FormatString = "";
            col_net.DisplayFormat.FormatType = FormatType.Numeric;
            col_net.FieldName = "";
            col_net.Name = "col_net";
            col_net.UnboundExpression = "";
            col_net.UnboundType = UnboundColumnType.Decimal;
            col_net.Visible = true;
            col_net.VisibleIndex = 5;
            col_net.Width = 124;
            //
            // col_row_number
            //
            col_row_number.AppearanceCell.Options.UseTextOptions = true;
            col_row_number.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            col_row_number.Caption = "";
            col_row_number.FieldName = "";
            col_row_number.Fixed = FixedStyle.Left;
            col_row_number.Name = "col_row_number";
            col_row_number.OptionsColumn.ReadOnly = true;
            col_row_number.Visible = true;
            col_row_number.VisibleIndex = 0;
            col_row_number.Width = 40;
            //
            // panel_doc_sales
            //
            panel_doc_sales.BorderStyle = BorderStyles.NoBorder;
            panel_doc_sales.Controls.Add(grid_doc_sales);
            panel_doc_sales.Controls.Add(panel_buttons);
            panel_doc_sales.Dock = DockStyle.Fill;
            panel_doc_sales.Location = new Point(10, 10);
            panel_doc_sales.Name = "panel_doc_sales";
            panel_doc_sales.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            panel_doc_sales.Size = new Size(640, 282);
            panel_doc_sales.TabIndex = 0;
            //
            // frm_delayed_cheque_list
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(670, 670);
            ControlBox = false;
            IconOptions.ShowIcon = false;
            MinimumSize = new Size(670, 670);
            Name = "frm_delayed_cheque_list";
            Padding = new System.Windows.Forms.Padding(5);
            Text = "";
            Load += new EventHandler(frm_delayed_cheque_list_Load);
            KeyUp += new KeyEventHandler(frm_delayed_cheque_list_KeyUp);
            ((ISupportInitialize)panel_bottom).EndInit();
            panel_bottom.ResumeLayout(false);
            ((ISupportInitialize)panel_content).EndInit();
            panel_content.ResumeLayout(false);
            ((ISupportInitialize)grid_doc_sales).EndInit();
            ((ISupportInitialize)gridView_doc_sales).EndInit();
            ((ISupportInitialize)panel_buttons).EndInit();
            panel_buttons.ResumeLayout(false);
            ((ISupportInitialize)group_items).EndInit();
            group_items.ResumeLayout(false);
            table_details.ResumeLayout(false);
            ((ISupportInitialize)grid_payments).EndInit();
            ((ISupportInitialize)gridView_payments).EndInit();
            ((ISupportInitialize)grid_items).EndInit();
            ((ISupportInitialize)gridView_items).EndInit();
            ((ISupportInitialize)panel_doc_sales).EndInit();
            panel_doc_sales.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}

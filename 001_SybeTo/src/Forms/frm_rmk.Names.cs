/*
 * Gives the sale screen's controls and state many extra names. Most members are one-line aliases
 * that forward to a single field, so reading or setting through any alias touches that same field
 * or control. A few small handlers sit among them. The keypad edits textEdit1 by appending,
 * trimming, clearing or sending Enter. Receipt printing, row quantity edits and the open-shift
 * check each create a PersistentRetail, make one call and report its error through frm_message.
 * SetSaleInstance and lastSale together let a receipt be printed after current_docsale is cleared,
 * and ReleaseOrderDelivery reaches the hub through the shared _SignalRClient that the ref aliases
 * return.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using SybeTo.Forms.rmk;
using SybeTo.Models.Retail;
using SybeTo.Persistents.SignalRServer;
using System.Windows.Forms;

namespace SybeTo.Forms
{
    /// <summary>
    /// The partials of the sale screen name its controls and fields under several names. Each
    /// control is one field (declared in frm_rmk.cs or the designer); every other name of the same
    /// control or field forwards to it here, one line each.
    /// </summary>
    public partial class frm_rmk : XtraForm
    {
        /// <summary>
        /// A digit key of the keypad adds its caption to the input box (the constructor subscribes
        /// every digit key; K1Zvtjt2h8 in frm_rmk.ButtonsAndMenus.cs is the same job under another name).
        /// </summary>
        private void btnKeypad_Click(object sender, System.EventArgs e)
        {
            // The caption is appended to whatever is already there, so pressing 1 and then 2 on an
            // empty box gives "12".
            textEdit1.Text += ((SimpleButton)sender).Text;
        }

        /// <summary>
        /// The three action keys of the keypad, told apart by the button that was pressed: the first
        /// clears the input box, the second deletes its last character, the third enters it
        /// (DK5vWBOsgv in frm_rmk.ButtonsAndMenus.cs is the same job, told apart by caption).
        /// </summary>
        private void btnKeypadAction_Click(object sender, System.EventArgs e)
        {
            // Buttons are matched by reference, not by caption, so a sender that is none of the
            // three action keys changes nothing.
            if (sender == btnKeypadAction1)
            {
                // Clearing assigns Text directly, whereas ClearQuery below clears through
                // EditValue.
                textEdit1.Text = "";
            }
            else if (sender == btnKeypadAction2)
            {
                // The length check keeps Remove from being called with -1 on an empty box. With
                // text "123", Remove(2) leaves "12".
                if (textEdit1.Text.Length > 0)
                    textEdit1.Text = textEdit1.Text.Remove(textEdit1.Text.Length - 1);
            }
            else if (sender == btnKeypadAction3)
            {
                // SendKeys sends to the control that has focus, so the input box is focused first;
                // otherwise the Enter would go to the key that was just pressed.
                textEdit1.Focus();
                SendKeys.Send("{ENTER}");
            }
        }

        // The form's own state under other names.
        private frm_rmk JSPos => this;
        /// <summary>
        /// datas returns the field's value at the moment of reading, so it is null once the sale
        /// has been cleared.
        /// </summary>
        private DocSale datas => current_docsale;
        /// <summary>
        /// The file name is joined without a separator, so current_directory_b2b must already end
        /// with one. For example, "dir\" gives "dir\frm_rmk.layout.xml".
        /// </summary>
        private string gridLayoutPath => current_directory_b2b + "frm_rmk.layout.xml";
        /// <summary>
        /// Only a non-null previous sale is kept. With sale A held, SetSaleInstance(null) leaves
        /// lastSale = A and no current sale; a following SetSaleInstance(B) finds the current sale
        /// null, so lastSale stays A.
        /// </summary>
        private void SetSaleInstance(DocSale sale) { if (current_docsale != null) lastSale = current_docsale; current_docsale = sale; }

        /// <summary>The sale the form held before it was cleared (after its payment).</summary>
        private DocSale lastSale;

        /// <summary>Prints the receipt of the sale just paid (the given one, else the last one held).</summary>
        private void Print_SaleReceipt(bool completion, DocSale sale)
        {
            // With both the argument and lastSale null, the method returns before any persistence
            // object is made.
            DocSale printed = sale ?? lastSale;
            if (printed == null)
                return;
            Persistents.Retail.PersistentRetail retail = new Persistents.Retail.PersistentRetail();
            // Only the sale's uuid is handed to PrintPositionsCheque.
            retail.PrintPositionsCheque(printed.uuid);
            // Only an ErrorNo above zero is reported; zero or a negative value shows no message.
            if (retail.ErrorNo > 0)
                new frm_message(new Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription), this);
        }
        /// <summary>
        /// RebegingOfDay and hvjrRX4G3W are the setter and getter of UpdateTimeBalance, so a time
        /// stored through one is read back through the other.
        /// </summary>
        private void RebegingOfDay(System.DateTime time) => UpdateTimeBalance = time;
        private System.DateTime hvjrRX4G3W() => UpdateTimeBalance;
        /// <summary>
        /// All three entry-mode methods end in the same assignment to EnteringDataType;
        /// makeEnterDataVariant and OperationStart pass straight through SetEnteringDataType.
        /// </summary>
        private void SetEnteringDataType(EnteringDataType type) => EnteringDataType = type;
        private void makeEnterDataVariant(EnteringDataType type) => SetEnteringDataType(type);
        private void OperationStart(EnteringDataType type) => SetEnteringDataType(type);

        /// <summary>The receipt total before discounts, kept beside SumDiscountAmount (the total after them).</summary>
        private decimal SumDiscountAmountWithoutScore;

        /// <summary>Set once the completion receipt is printed; the form then closes without asking.</summary>
        private bool IsCompletionCashReceipt_Printed;
        /// <summary>
        /// Returns the flag as it stands; it is false until the completion receipt has been
        /// printed.
        /// </summary>
        private bool IsCloseSilent() => IsCompletionCashReceipt_Printed;

        /// <summary>With no sale held (it is cleared after a payment) there is nothing to cancel on close.</summary>
        private bool IsCloseForced() => current_docsale == null;

        /// <summary>The item whose picture the image timer loads next.</summary>
        private long imageItemId;
        /// <summary>
        /// Each call replaces the stored id, so only the most recent item is held for the image
        /// timer.
        /// </summary>
        private void SetImageItemId(long item_id) => imageItemId = item_id;
        private long GetImageItemId() => imageItemId;

        /// <summary>The logout panel covers the screen while the cashier is logged out.</summary>
        private void ShowLogoutPanel(bool visible) => panelControl13.Visible = visible;

        /// <summary>
        /// Returns the itemPurchases array itself, so a caller that changes its elements changes
        /// the form's copy too.
        /// </summary>
        private Models.RetailCustomers.RetailCustomer_ItemPurchases[] GetLocalFavoritePurchases() => itemPurchases;
        /// <summary>
        /// Clears through EditValue, whereas the keypad's clear key assigns an empty Text.
        /// </summary>
        private void ClearQuery() => textEdit1.EditValue = null;
        /// <summary>
        /// This method and autoFillEmiEditFocus both do nothing but focus the input box.
        /// </summary>
        private void CheckInnerFocus() => textEdit1.Focus();
        private void autoFillEmiEditFocus() => textEdit1.Focus();
        /// <summary>
        /// Switches timer1, which is also reachable as timClock below.
        /// </summary>
        private void WorkTime(bool on) => timer1.Enabled = on;
        /// <summary>
        /// A null info is replaced by an empty string, so the label always receives a string.
        /// </summary>
        private void initInfoCards(string info) => labelControl21.Text = info ?? "";

        /// <summary>Adds a quantity to one receipt row, as the delivery-order scan does row by row.</summary>
        private void UpdateStockOprQuantity(string _uuid, decimal _add_quantity)
        {
            // The `as` cast yields null when the grid is bound to anything other than a
            // StockOperation array, and the method then does nothing.
            StockOperation[] rows = gridControl1.DataSource as StockOperation[];
            // Finds the first row whose uuid equals _uuid (string equality); no match also ends
            // the method quietly.
            StockOperation row = rows == null ? null : System.Array.Find(rows, r => r.uuid == _uuid);
            if (row == null)
                return;
            Persistents.Retail.PersistentRetail retail = new Persistents.Retail.PersistentRetail();
            // The new quantity is the row's current quantity plus the addition: 2 + 3 stores 5,
            // and a negative addition lowers it. The in-memory row object is not changed here.
            retail.EditStockOperation_Row(row.uuid, row.quantity + _add_quantity);
            if (retail.ErrorNo > 0)
                new frm_message(new Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription), this);
        }

        /// <summary>Tells the cashier, once, when no cash session is open for the user.</summary>
        private void CheckIsHaveToShowOpenShift()
        {
            // Once set, the flag makes every later call return at once, without asking for the
            // session again.
            if (ShiftExistsMsgBox)
                return;
            Persistents.Retail.PersistentRetail retail = new Persistents.Retail.PersistentRetail();
            // Only a null session is reported. The message carries whatever ErrorNo and
            // ErrorDescription that call left behind.
            if (retail.GetCurrentCashSession() == null)
            {
                // The flag is set only when no session is found. While a session exists it stays
                // false, so each call queries again.
                ShiftExistsMsgBox = true;
                new frm_message(new Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription), this);
            }
        }

        /// <summary>
        /// Before a sale tied to a delivery order is cancelled, the order is handed back (status New)
        /// through the hub, so that it can be taken again. Written from its callers.
        /// </summary>
        private async void ReleaseOrderDelivery()
        {
            // With no sale, or a delivery id of zero or less, no order is attached and nothing is
            // sent to the hub.
            if (current_docsale == null || current_docsale.doc_order_delivery_id <= 0)
                return;
            // The client is passed by ref, so the api works on the form's own _SignalRClient
            // field.
            Api.DocOrderDeliveryApi api = new Api.DocOrderDeliveryApi(ref _SignalRClient);
            // Because the method is async void, it can return to its caller before SetStatus
            // completes; the error check runs after the await finishes.
            await api.SetStatus(current_docsale.doc_order_delivery_id, Models.DocOrderDeliverys.DocOrderDelivery_StatusEnum.New);
            // An empty or whitespace ErrorMessage counts as success and shows nothing.
            if (!string.IsNullOrWhiteSpace(api.ErrorMessage()))
                new frm_message(api.ErrorMessage(), this);
        }

        private enum MessageTypeEnum { Info, Warning, Error }

        /// <summary>Shows a message to the cashier, with the exception's text when there is one.</summary>
        private void ShowMessage(string message, MessageTypeEnum type = MessageTypeEnum.Info, System.Exception ex = null)
        {
            // The exception's Message follows a colon and a space: "Save failed" with an exception
            // reading "Timeout" becomes "Save failed: Timeout".
            new frm_message(ex == null ? message : message + ": " + ex.Message, this);
        }

        // The input box.
        private TextEdit txtInput => textEdit1;
        /// <summary>
        /// Every input-box name returns textEdit1, so text set through one name is read back
        /// through all the others.
        /// </summary>
        private TextEdit txt_input => textEdit1;
        private TextEdit txtEntered => textEdit1;

        // The receipt grid and its view.
        private GridControl Monitor_group => gridControl1;
        /// <summary>
        /// Both grid-control names and all five view names point at the single grid and its single
        /// view.
        /// </summary>
        private GridControl grd_rmk => gridControl1;
        private GridView gridViewSale => gridView1;
        private GridView dgrid_stock_operation_view => gridView1;
        private GridView gridView_doc => gridView1;
        private GridView dgvCheque => gridView1;
        private GridView qrd_items => gridView1;

        // The receipt grid's columns.
        private GridColumn colRowKey => gridColumn1;
        /// <summary>
        /// Two names forward to gridColumn1 and two to gridColumn4; each other column has one name
        /// here. The numbers do not follow the list order: colNote is gridColumn14.
        /// </summary>
        private GridColumn column_row_id => gridColumn1;
        private GridColumn colItemName => gridColumn3;
        private GridColumn colQuantity => gridColumn4;
        private GridColumn column_qty => gridColumn4;
        private GridColumn colPrice => gridColumn5;
        private GridColumn colAmount => gridColumn6;
        private GridColumn colDiscount => gridColumn7;
        private GridColumn colItemPrice => gridColumn8;
        private GridColumn column_is_returned => gridColumn9;
        private GridColumn column_parent_uuid => gridColumn10;
        private GridColumn column_unit_id => gridColumn11;
        private GridColumn colItemId => gridColumn12;
        private GridColumn colChannel => gridColumn15;
        private GridColumn colIsFixedRow => gridColumn22;
        private GridColumn colPackageName => gridColumn23;
        private GridColumn colNote => gridColumn14;
        private GridColumn colWithoutImage => gridColumn26;
        private GridColumn colImageExclusion => gridColumn27;

        // The current sale.
        private DocSale doc_sale { get => current_docsale; set => current_docsale = value; }
        /// <summary>
        /// doc_sale, doc and Sale can be assigned. Doing so sets current_docsale directly,
        /// bypassing SetSaleInstance, so lastSale is not updated.
        /// </summary>
        private DocSale doc { get => current_docsale; set => current_docsale = value; }
        private DocSale Sale { get => current_docsale; set => current_docsale = value; }
        /// <summary>
        /// These four methods return the current sale, or null after it has been cleared.
        /// </summary>
        private DocSale CurrentSale() => current_docsale;
        private DocSale GetCurrentSale() => current_docsale;
        private DocSale GetCash() => current_docsale;
        private DocSale Return_Doc() => current_docsale;

        // The hub client.
        private ref SignalRClient signalR => ref _SignalRClient;
        /// <summary>
        /// The ref returns hand out the field itself, so a client assigned through any of these
        /// names replaces _SignalRClient for all of them.
        /// </summary>
        private ref SignalRClient apiClient => ref _SignalRClient;
        private ref SignalRClient A => ref _SignalRClient;
        private ref SignalRClient cashregisters => ref _SignalRClient;

        // The customer's second screen.
        private frm_rmk_second_screen second_screen { get => scnd_screen; set => scnd_screen = value; }
        /// <summary>
        /// Only second_screen can assign scnd_screen; the other names read it.
        /// </summary>
        private frm_rmk_second_screen frm_StockOperationsRetailOrder_GridData => scnd_screen;
        private frm_rmk_second_screen GetSecondScreen() => scnd_screen;
        private frm_rmk_second_screen ApiDisplay() => scnd_screen;

        // The receipt totals.
        private decimal SumDiscountAmount { get => currentSum; set => currentSum = value; }
        /// <summary>
        /// SumDiscountAmount and GetSaleTotal share currentSum, so setting SumDiscountAmount
        /// changes what GetSaleTotal returns.
        /// </summary>
        private decimal GetSaleTotal() => currentSum;
        /// <summary>
        /// Returns so_vps, which is a different field from the gridControl1.DataSource that
        /// UpdateStockOprQuantity searches.
        /// </summary>
        private StockOperation[] GetSaleRows() => so_vps;

        // The entry mode.
        private EnteringDataType GetEnteringDataType() => EnteringDataType;

        // Labels.
        private LabelControl lblInfo => labelControl1;
        /// <summary>
        /// lblInfo and lbl_info are both labelControl1, and lblTotal and txt_sumtotal are both
        /// labelControl2; each other label has one name.
        /// </summary>
        private LabelControl lbl_info => labelControl1;
        private LabelControl lblTotal => labelControl2;
        private LabelControl txt_sumtotal => labelControl2;
        private LabelControl LY4rDGtmB4 => labelControl3;
        private LabelControl UW2r2ucpBS => labelControl4;
        private LabelControl BZ6wOWoqeL => labelControl5;
        private LabelControl lblPackageName => labelControl6;
        private LabelControl lblChannel => labelControl7;
        private LabelControl lblRowNote => labelControl8;
        private LabelControl lblRowCalculation => labelControl9;
        private LabelControl lblDocTitle => labelControl10;
        private LabelControl lblPromoBalance => labelControl11;
        private LabelControl label_discount_percent => labelControl12;
        private LabelControl FnqnWWyafs => labelControl13;
        private LabelControl KRbwQMUpOs => labelControl14;
        private LabelControl w0vnA3xwjL => labelControl15;
        private LabelControl AsSr950jD0 => labelControl16;
        private LabelControl BgqrHilLSZ => labelControl17;
        private LabelControl J1SwyBEHaA => labelControl18;
        private LabelControl tiJr4nYHgT => labelControl19;

        // Panels.
        private PanelControl D7cntyOAMI => panelControl1;
        /// <summary>
        /// Each name forwards to one panel. panelControl13, used by ShowLogoutPanel above, has no
        /// name in this list.
        /// </summary>
        private PanelControl Mb2nTa1sdc => panelControl2;
        private PanelControl E2gwJmLe2a => panelControl3;
        private PanelControl Na8nSqOsG0 => panelControl4;
        private PanelControl pnlRowNote => panelControl5;
        private PanelControl pnlCustomerPurchases => panelControl6;
        private PanelControl panel_retail_card_info => panelControl7;
        private PanelControl LniOWGaT33 => panelControl8;

        // Buttons.
        private SimpleButton virOSvYF2Q => simpleButton1;
        /// <summary>
        /// simpleButton1 to simpleButton22 each get one name here; the same buttons receive control
        /// and editor names further down.
        /// </summary>
        private SimpleButton k3TOEjxM7s => simpleButton2;
        private SimpleButton HJZOIYN5xY => simpleButton3;
        private SimpleButton TM4wFjI2AN => simpleButton4;
        private SimpleButton uKbwiKATj1 => simpleButton5;
        private SimpleButton btnReturn => simpleButton6;
        private SimpleButton JMJwfv5AAK => simpleButton7;
        private SimpleButton btn_sale => simpleButton8;
        private SimpleButton VhGOkTQmfH => simpleButton9;
        private SimpleButton BwBwsdWdJJ => simpleButton10;
        private SimpleButton btnEditableRowAction => simpleButton11;
        private SimpleButton btnRowAction1 => simpleButton12;
        private SimpleButton btnRowAction2 => simpleButton13;
        private SimpleButton btnRowAction3 => simpleButton14;
        private SimpleButton btnRowAction4 => simpleButton15;
        private SimpleButton btnRowAction5 => simpleButton16;
        private SimpleButton btnRowAction6 => simpleButton17;
        private SimpleButton btnQuantity => simpleButton18;
        private SimpleButton btnCardAction => simpleButton19;
        private SimpleButton btnNoCardAction => simpleButton20;
        private SimpleButton button_remove_card => simpleButton21;
        private SimpleButton m7yO59Ts53 => simpleButton22;

        // Pictures and timers.
        private PictureEdit picItemImage => pictureEdit1;
        /// <summary>
        /// Picture_edit_1 is the PictureBox pictureBox1, not the PictureEdit pictureEdit1 behind
        /// picItemImage.
        /// </summary>
        private PictureBox Picture_edit_1 => pictureBox1;
        /// <summary>
        /// timer2 is the timer that imageItemId feeds; timer1 is the one WorkTime switches.
        /// </summary>
        private Timer imageTimer => timer2;
        private Timer timClock => timer1;

        // Menu items (the bar manager's items).
        private BarButtonItem barItem1 => barButtonItem1;
        /// <summary>
        /// barItem1 to barItem46 forward one to one to barButtonItem1 to barButtonItem46.
        /// </summary>
        private BarButtonItem barItem2 => barButtonItem2;
        private BarButtonItem barItem3 => barButtonItem3;
        private BarButtonItem barItem4 => barButtonItem4;
        private BarButtonItem barItem5 => barButtonItem5;
        private BarButtonItem barItem6 => barButtonItem6;
        private BarButtonItem barItem7 => barButtonItem7;
        private BarButtonItem barItem8 => barButtonItem8;
        private BarButtonItem barItem9 => barButtonItem9;
        private BarButtonItem barItem10 => barButtonItem10;
        private BarButtonItem barItem11 => barButtonItem11;
        private BarButtonItem barItem12 => barButtonItem12;
        private BarButtonItem barItem13 => barButtonItem13;
        private BarButtonItem barItem14 => barButtonItem14;
        private BarButtonItem barItem15 => barButtonItem15;
        private BarButtonItem barItem16 => barButtonItem16;
        private BarButtonItem barItem17 => barButtonItem17;
        private BarButtonItem barItem18 => barButtonItem18;
        private BarButtonItem barItem19 => barButtonItem19;
        private BarButtonItem barItem20 => barButtonItem20;
        private BarButtonItem barItem21 => barButtonItem21;
        private BarButtonItem barItem22 => barButtonItem22;
        private BarButtonItem barItem23 => barButtonItem23;
        private BarButtonItem barItem24 => barButtonItem24;
        private BarButtonItem barItem25 => barButtonItem25;
        private BarButtonItem barItem26 => barButtonItem26;
        private BarButtonItem barItem27 => barButtonItem27;
        private BarButtonItem barItem28 => barButtonItem28;
        private BarButtonItem barItem29 => barButtonItem29;
        private BarButtonItem barItem30 => barButtonItem30;
        private BarButtonItem barItem31 => barButtonItem31;
        private BarButtonItem barItem32 => barButtonItem32;
        private BarButtonItem barItem33 => barButtonItem33;
        private BarButtonItem barItem34 => barButtonItem34;
        private BarButtonItem barItem35 => barButtonItem35;
        private BarButtonItem barItem36 => barButtonItem36;
        private BarButtonItem barItem37 => barButtonItem37;
        private BarButtonItem barItem38 => barButtonItem38;
        private BarButtonItem barItem39 => barButtonItem39;
        private BarButtonItem barItem40 => barButtonItem40;
        private BarButtonItem barItem41 => barButtonItem41;
        private BarButtonItem barItem42 => barButtonItem42;
        private BarButtonItem barItem43 => barButtonItem43;
        private BarButtonItem barItem44 => barButtonItem44;
        private BarButtonItem barItem45 => barButtonItem45;
        private BarButtonItem barItem46 => barButtonItem46;
        private BarButtonItem ItemSelectCard => barButtonItem1;
        /// <summary>
        /// ItemSelectCard and bbiCardAction are one item, barButtonItem1, which is also barItem1;
        /// changing any of them changes all three.
        /// </summary>
        private BarButtonItem bbiCardAction => barButtonItem1;
        private BarButtonItem bbiQuantity => barButtonItem8;
        private BarButtonItem bbiRowAction1 => barButtonItem10;
        private BarButtonItem bbiRowAction2 => barButtonItem18;
        private BarButtonItem bbiRowAction3 => barButtonItem24;
        private BarButtonItem bbiEditableRowAction => barButtonItem29;
        /// <summary>
        /// bbiEditableRowAction and bbiRowAction4 also share a single item, barButtonItem29.
        /// </summary>
        private BarButtonItem bbiRowAction4 => barButtonItem29;
        private BarButtonItem bbiRowAction5 => barButtonItem30;
        private BarButtonItem bbiRowAction6 => barButtonItem37;
        private BarButtonItem bbiRowAction7 => barButtonItem38;
        private BarButtonItem bbiRowAction8 => barButtonItem39;
        private BarButtonItem bbiRowAction9 => barButtonItem40;
        private BarButtonItem bbiNoCardAction => barButtonItem41;
        private BarButtonItem ItemRemoveCard => barButtonItem42;
        private BarButtonItem b5LwYlI1Wj => barButtonItem43;

        // Captions and tool tips the localization sets (ApplyLocalization).
        private SimpleButton control1 => simpleButton1;
        /// <summary>
        /// control1 to control23 forward to simpleButton1 to simpleButton23 in order, so a caption
        /// set through a control name shows on the same button as its other names.
        /// </summary>
        private SimpleButton control2 => simpleButton2;
        private SimpleButton control3 => simpleButton3;
        private SimpleButton control4 => simpleButton4;
        private SimpleButton control5 => simpleButton5;
        private SimpleButton control6 => simpleButton6;
        private SimpleButton control7 => simpleButton7;
        private SimpleButton control8 => simpleButton8;
        private SimpleButton control9 => simpleButton9;
        private SimpleButton control10 => simpleButton10;
        private SimpleButton control11 => simpleButton11;
        private SimpleButton control12 => simpleButton12;
        private SimpleButton control13 => simpleButton13;
        private SimpleButton control14 => simpleButton14;
        private SimpleButton control15 => simpleButton15;
        private SimpleButton control16 => simpleButton16;
        private SimpleButton control17 => simpleButton17;
        private SimpleButton control18 => simpleButton18;
        private SimpleButton control19 => simpleButton19;
        private SimpleButton control20 => simpleButton20;
        private SimpleButton control21 => simpleButton21;
        private SimpleButton control22 => simpleButton22;
        private SimpleButton control23 => simpleButton23;
        /// <summary>
        /// editor1 to editor6 overlap control18 to control23 (simpleButton18 to simpleButton23),
        /// and editor1 is also btnQuantity. editor7 to editor9 reach simpleButton24 to
        /// simpleButton26.
        /// </summary>
        private SimpleButton editor1 => simpleButton18;
        private SimpleButton editor2 => simpleButton19;
        private SimpleButton editor3 => simpleButton20;
        private SimpleButton editor4 => simpleButton21;
        private SimpleButton editor5 => simpleButton22;
        private SimpleButton editor6 => simpleButton23;
        private SimpleButton editor7 => simpleButton24;
        private SimpleButton editor8 => simpleButton25;
        private SimpleButton editor9 => simpleButton26;

        // Menus.
        private PopupMenu NmKO98Cq5N => popupMenu1;
    }
}

/*
 * Handles the cashier's commands on the main sales form: linking a delivery order to the current
 * cheque, adding a customer card, finding an earlier cheque for a return, and acting on Enter in
 * the input box. Each command method creates a PersistentRetail and checks a permission; on
 * refusal it shows the error that object reports, otherwise it opens a modal dialog. When the
 * dialog returns OK, the method loads the chosen retail card through GetRetailCard and redraws the
 * cheque with DrawCashChequeDeliveryOrder. All of them act on the cheque returned by GetCash() and
 * hand the shared cashregisters to dialogs by reference.
 */
using DevExpress.XtraEditors;
using SybeTo.Forms.rmk;
using SybeTo.Global;
using SybeTo.Models.Errors;
using SybeTo.Models.Retail;
using SybeTo.Persistents.Retail;
using System;
using System.Windows.Forms;

namespace SybeTo.Forms
{
    public partial class frm_rmk : XtraForm
    {
        /// <summary>
        /// barcode prefixes
        /// </summary>
        private enum BarcodePrefixes
        {
            /// <summary>
            /// Default is zero, so a BarcodePrefixes field that is never assigned reads as Default.
            /// </summary>
            Default = 0,

            BARCODES_CUSTOMER_CARD_PREFIX = 1,

            BARCODES_INTERNAL_PREFIX = 2,

            BARCODES_PCS_MASK = 3,

            BARCODES_PCS_PREFIX = 4,

            BARCODES_NONPCS_MASK = 5,

            BARCODES_NONPCS_PREFIX = 6
        }

        /// <summary>
        /// Picks one of three dialogs: the details of an order already linked to the cheque, the
        /// return dialog for a return cheque, or the order picker for a sale.
        /// </summary>
        public async void OnDeliveryOrderSelect()
        {
            {
                PersistentRetail persistent = new PersistentRetail();

                if (!persistent.CheckPermission(PersistentRetail.PermissionEnum.doc_order_delivery_select))
                {
                    new frm_message(new Error(persistent.ErrorNo, persistent.ErrorDescription), this);
                }
                else
                {
                    // The linked-order test comes first, so a return cheque that already has an
                    // order opens the details and not the return dialog.
                    if (GetCash().doc_order_delivery_id > 0)
                    {
                        frm_doc_order_delivery_details frm_doc_order_delivery_details = new frm_doc_order_delivery_details(ref persistent, ref cashregisters, GetCash().doc_order_delivery_id);

                        frm_doc_order_delivery_details.ShowDialog();
                    }
                    else if (GetCash().is_return)
                    {
                        frm_doc_order_delivery_return frm_doc_order_delivery_return = new frm_doc_order_delivery_return(ref cashregisters, GetCash().uuid);

                        if (frm_doc_order_delivery_return.ShowDialog() == DialogResult.OK)
                        {
                            string header = Languages.GetValue(SybeTo.IOStrings.Strings.Header);

                            lblDocTitle.Text = header + " : " + frm_doc_order_delivery_return.doc_order_delivery.code;

                            lblDocTitle.Visible = true;


                            // Once this id is stored, the next call goes to the details branch
                            // instead of offering a new order.
                            GetCash().doc_order_delivery_id = frm_doc_order_delivery_return.doc_order_delivery.id;

                            if (frm_doc_order_delivery_return.doc_order_delivery.card_id > 0)
                            {
                                // This return branch passes false as the third argument, while the
                                // sale branch below passes true.
                                await GetRetailCard(frm_doc_order_delivery_return.doc_order_delivery.card_id, "", false);
                            }

                            DrawCashChequeDeliveryOrder(null);
                            RestoreCursor(true);
                            dgvCheque.Focus();
                            // Only the return branch hides the logout panel.
                            ShowLogoutPanel(false);
                        }
                    }
                    else
                    {
                        frm_cheque_doc_order_delivery frm_cheque_doc_order_delivery = new frm_cheque_doc_order_delivery(ref cashregisters, GetCash().uuid);

                        if (frm_cheque_doc_order_delivery.ShowDialog() == DialogResult.OK)
                        {
                            string header = Languages.GetValue(SybeTo.IOStrings.Strings.Header);

                            lblDocTitle.Text = header + " : " + frm_cheque_doc_order_delivery.doc_order_delivery.code;

                            lblDocTitle.Visible = true;


                            GetCash().doc_order_delivery_id = frm_cheque_doc_order_delivery.doc_order_delivery.id;

                            if (frm_cheque_doc_order_delivery.doc_order_delivery.card_id > 0)
                            {
                                await GetRetailCard(frm_cheque_doc_order_delivery.doc_order_delivery.card_id, "", true);
                            }
                            else
                            {
                                // With no card on the order, the current card is refreshed; the
                                // return branch has no such step.
                                RefreshRetailCard();
                            }

                            DrawCashChequeDeliveryOrder(null);
                            RestoreCursor(true);
                            dgvCheque.Focus();
                        }
                    }
                }
            }
        }

        public async void OnAddRetailCardWithCustomer()
        {
            {
                PersistentRetail persistent = new PersistentRetail();

                // Refuses only when both permissions are missing, so either card-add or
                // customer-add rights are enough to open the dialog.
                if (!persistent.CheckPermission(PersistentRetail.PermissionEnum.retail_customer_card_add) && !persistent.CheckPermission(PersistentRetail.PermissionEnum.retail_customer_add))
                {
                    new frm_message(new Error(persistent.ErrorNo, persistent.ErrorDescription), this);
                }
                else
                {
                    frm_add_retail_card_with_customer frm_add_retail_card_with_customer = new frm_add_retail_card_with_customer(ref cashregisters);
                    // The form is passed as owner here, unlike the other dialogs in this file.
                    if (frm_add_retail_card_with_customer.ShowDialog(this) == DialogResult.OK)
                    {
                        await GetRetailCard(frm_add_retail_card_with_customer.retail_card_id, "", true);

                        DrawCashChequeDeliveryOrder(null);
                    }
                }
            }
        }

        public async void OnChequeSearch()
        {
            {
                PersistentRetail persistent = new PersistentRetail();

                if (!persistent.CheckPermission(PersistentRetail.PermissionEnum.stock_opr_select_in_return))
                {
                    new frm_message(new Error(persistent.ErrorNo, persistent.ErrorDescription), this);
                }
                else
                {
                    // A sale cheque falls through with no dialog and no message.
                    if (GetCash().is_return)
                    {
                        frm_cheque_search frm_cheque_search = new frm_cheque_search(GetCash().uuid);

                        if (frm_cheque_search.ShowDialog() == DialogResult.OK)
                        {
                            // The card is loaded only for a positive id; the cheque is redrawn
                            // either way.
                            if (frm_cheque_search.retail_card_id > 0)
                            {
                                await GetRetailCard(frm_cheque_search.retail_card_id, "", false);
                            }

                            DrawCashChequeDeliveryOrder(null);
                        }
                    }
                }
            }
        }

        /// <param name="sender">Object</param>
        /// <param name="e">Event</param>
        public async void txtEntered_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Runs on every key press before any other check, with the current local time.
            RebegingOfDay(DateTime.Now);

            // Escape (character 27) restores the cursor and leaves, even when the box holds text.
            if (e.KeyChar == (char)27)
            {
                RestoreCursor(true);
                return;
            }

            // Blank or whitespace-only input is cleared and the key is ignored, so Enter on an
            // empty box starts no command.
            if (string.IsNullOrWhiteSpace(txtEntered.Text))
            {
                txtEntered.Text = "";
                return;
            }

            if (e.KeyChar == (char)Keys.Enter)
            {
                // Clearing the character and marking the event handled keeps the Enter key from
                // reaching the text box itself.
                e.KeyChar = (char)0;

                e.Handled = true;

                // GetEnteringDataType tells how the typed text is read, and so which handler gets
                // it.
                switch (GetEnteringDataType())
                {
                    case EnteringDataType.PriceAllowance:

                        OnPriceAllowance();

                        break;

                    case EnteringDataType.PercentAllowance:

                        OnPercentAllowance();

                        break;

                    case EnteringDataType.RowPercentAllowance:

                        OnRowPercentAllowance();

                        break;

                    case EnteringDataType.SetSeller:

                        OnSellerSelect();

                        break;

                    case EnteringDataType.Barcode:

                        // Barcode, label, code and articul input share one handler and differ only
                        // in the search criterion passed.
                        OnBarcodeEntered(SearchCriteria.ByBarcode);

                        break;

                    case EnteringDataType.Label:

                        OnBarcodeEntered(SearchCriteria.ByLabel);

                        break;

                    case EnteringDataType.Code:

                        OnBarcodeEntered(SearchCriteria.ByCode);

                        break;

                    case EnteringDataType.Articul:

                        OnBarcodeEntered(SearchCriteria.ByArticul);

                        break;

                    case EnteringDataType.Quantity:

                        OnQuantityEntered();

                        break;

                    case EnteringDataType.CashIncome:

                        // Income and outcome share OnCashOptionEntered and differ only in the
                        // option number passed, 3 or 4.
                        OnCashOptionEntered(3L);

                        break;

                    case EnteringDataType.CashOutcome:

                        OnCashOptionEntered(4L);

                        break;

                    case EnteringDataType.PriceDiscount:

                        OnPriceDiscount(true, 0m, true);

                        break;

                    case EnteringDataType.PercentDiscount:

                        OnPercentDiscount();

                        break;

                    case EnteringDataType.RowPercentDiscount:

                        OnRowPercentDiscount();

                        break;

                    case EnteringDataType.CustomerCard:

                        // Id 0 with the typed text makes GetRetailCard search by the text; the
                        // cheque is redrawn after the await finishes.
                        await GetRetailCard(0, txtEntered.Text, true);

                        DrawCashChequeDeliveryOrder(null);

                        break;

                    default:

                        // Any data type without a case here gets a method-not-defined message.
                        new frm_message(SybeTo.IOStrings.Strings.MethodNotDefined, this);

                        break;
                }


                // Runs after every Enter case, including the default message; it passes false,
                // while the Escape path passes true, and then moves focus to the cheque grid.
                RestoreCursor(false);
                dgvCheque.Focus();
            }
        }

        // Other names the partials use for members of this file; each forwards in one line.
        // End of the other names.
    }
}

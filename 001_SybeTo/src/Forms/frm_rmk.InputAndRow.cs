/*
 * Handles the cashier's input line and the selected receipt row on the retail sale form. Text
 * typed in txtInput is echoed into lblInfo with a label for the current entry mode. Pressing Enter
 * sends the text, by that mode, to seller, item lookup, discount, allowance, quantity, cash or
 * card operations. Selecting a row fills the info labels, the row calculation and the customer
 * display, and after a timer delay the item picture. The item id for the picture passes from
 * ShowSelectedRow to imageTimer_Tick through SetImageItemId and GetImageItemId. Closing the form
 * asks for confirmation and cancels the open sale, and one-line methods at the end forward other
 * names to these members.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraSplashScreen;
using SybeTo.Forms;
using SybeTo.Global;
using SybeTo.Models;
using SybeTo.Models.Errors;
using SybeTo.Models.Retail;
using SybeTo.Persistents.Retail;
using SybeTo.Properties;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using static SybeTo.Persistents.Retail.PersistentRetail;

namespace SybeTo.Forms
{
    public partial class frm_rmk : XtraForm
    {
        /// <summary>
        /// Covers the whole form with a DevExpress overlay and returns its handle, which the caller
        /// must later pass to CloseLoading.
        /// </summary>
        private IOverlaySplashScreenHandle ShowLoading()
        {
            return SplashScreenManager.ShowOverlayForm(this);
        }

        private void CloseLoading(IOverlaySplashScreenHandle splashScreenManager)
        {
            // A null handle is ignored, so callers can declare the handle as null, assign it
            // inside a try and always call this from finally, even when ShowLoading was never
            // reached.
            if (splashScreenManager != null)
            {
                SplashScreenManager.CloseOverlayForm(splashScreenManager);
            }
        }

        /// <summary>
        /// Mirrors every keystroke into lblInfo, prefixed with a translated caption chosen by the
        /// current entry mode; barcode, label and unknown modes show the raw text with no caption.
        /// </summary>
        private void txtInput_TextChanged(object sender, EventArgs e)
        {
            switch (GetEnteringDataType())
            {
                case EnteringDataType.Barcode:
                    lblInfo.Text = txtInput.Text;
                    break;
                case EnteringDataType.Label:
                    lblInfo.Text = txtInput.Text;
                    break;
                case EnteringDataType.Code:
                    lblInfo.Text = Languages.GetValue("Artikul") + ": " + txtInput.Text;
                    break;
                case EnteringDataType.Articul:
                    lblInfo.Text = Languages.GetValue("Barcode") + ": " + txtInput.Text;
                    break;
                case EnteringDataType.Quantity:
                    lblInfo.Text = Languages.GetValue("Quantity") + ": " + txtInput.Text;
                    break;
                case EnteringDataType.PriceDiscount:
                    lblInfo.Text = Languages.GetValue("PriceDiscount") + ": " + txtInput.Text;
                    break;
                case EnteringDataType.PercentDiscount:
                    lblInfo.Text = Languages.GetValue("PercentDiscount") + ": " + txtInput.Text;
                    break;
                case EnteringDataType.RowPercentDiscount:
                    lblInfo.Text = Languages.GetValue("PercentRowDiscount") + ": " + txtInput.Text;
                    break;
                case EnteringDataType.CashIncome:
                    lblInfo.Text = Languages.GetValue("CashIncome") + ": " + txtInput.Text;
                    break;
                case EnteringDataType.CashOutcome:
                    lblInfo.Text = Languages.GetValue("CashOutcome") + ": " + txtInput.Text;
                    break;
                case EnteringDataType.CustomerCard:
                    lblInfo.Text = Languages.GetValue("CustomerCard") + ": " + txtInput.Text;
                    break;
                case EnteringDataType.PercentAllowance:
                    lblInfo.Text = Languages.GetValue("PercentAllowance") + ": " + txtInput.Text;
                    break;
                case EnteringDataType.RowPercentAllowance:
                    lblInfo.Text = Languages.GetValue("PercentRowAllowance") + ": " + txtInput.Text;
                    break;
                case EnteringDataType.PriceAllowance:
                    lblInfo.Text = Languages.GetValue("PriceAllowance") + ": " + txtInput.Text;
                    break;
                case EnteringDataType.SetSeller:
                    string text = Languages.GetValue("Seller");
                    // When the translation lookup returns the key itself unchanged, the key is
                    // replaced by a fixed fallback caption.
                    if (text == "Seller")
                    {
                        text = "Продавец";
                    }
                    lblInfo.Text = text + ": " + txtInput.Text;
                    break;
                default:
                    lblInfo.Text = txtInput.Text;
                    break;
            }
        }

        /// <summary>
        /// Only Enter is handled here. The text is trimmed, then dispatched by entry mode inside a
        /// loop that repeats the whole dispatch when an ObjectDisposedException escapes.
        /// </summary>
        private async void txtInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtInput.Text = txtInput.Text.Trim();
                // Retry budget for ObjectDisposedException: each failure uses one, so the dispatch
                // runs at most six times in all (the first try plus five retries).
                int num = 5;
                bool retry;
                do
                {
                    retry = false;
                    IOverlaySplashScreenHandle ovr_load = null;
                    try
                    {
                        // The mode is read again on each pass, so a retry follows whatever mode is
                        // current at that moment.
                        EnteringDataType type = GetEnteringDataType();
                        switch (type)
                        {
                            case EnteringDataType.SetSeller:
                                SellerModel seller = new PersistentRetail().GetSellerByCode(txtInput.Text);
                                if (seller != null)
                                {
                                    // Seller id -1 gets a warning and leaves the handler. Only ids
                                    // above zero are applied, so a null seller, id 0 or other
                                    // negative ids do nothing.
                                    if (seller.retail_seller_id == -1)
                                    {
                                        ShowMessage("Either you are not sellers or you do not have permission. Write the code of the seller and try again.", MessageTypeEnum.Warning);
                                        // A return inside the try leaves both the switch and the
                                        // retry loop; the finally block still runs.
                                        return;
                                    }
                                    if (seller.retail_seller_id > 0)
                                    {
                                        SetSeller(seller);
                                    }
                                }
                                break;

                            case EnteringDataType.Articul:
                                await FindAndAddItem(EnteringDataType.Articul, txtInput.Text);
                                break;

                            case EnteringDataType.PriceDiscount:
                                // Shared parse target for the numeric cases below. decimal.Parse
                                // uses the current culture's number format, so the accepted
                                // decimal separator depends on the machine's locale.
                                decimal num3;
                                try
                                {
                                    num3 = decimal.Parse(txtInput.Text);
                                }
                                catch (Exception)
                                {
                                    ShowMessage("You are wrote wrong Number");
                                    return;
                                }
                                // A zero or negative amount is not rejected here but replaced by
                                // 1. For example, typing 0 applies a row price discount of -1.
                                if (num3 <= decimal.Zero)
                                {
                                    num3 = 1M;
                                }
                                // The sign tells a discount from an allowance: price discounts
                                // reach ApplyRowDiscount negated, while price and percent
                                // allowances go in positive.
                                ApplyRowDiscount(-num3);
                                break;

                            case EnteringDataType.PercentDiscount:
                                try
                                {
                                    num3 = decimal.Parse(txtInput.Text);
                                }
                                catch (Exception)
                                {
                                    // Unparsable input falls to 0, which the range check rejects.
                                    num3 = decimal.Zero;
                                }
                                // Percent values must fall in (0, 100]. For example, 100 passes, 0
                                // and 100.5 are refused, and unparsable text is refused through
                                // the 0 set above.
                                if (num3 <= decimal.Zero || num3 > 100M)
                                {
                                    ShowMessage("You are wrote wrong Number");
                                    return;
                                }
                                // Percent discount applies to the whole sale and is negated, e.g.
                                // 5 becomes -5. Percent allowance uses the same method with a
                                // positive value.
                                ApplySaleDiscount(-num3);
                                break;

                            case EnteringDataType.CustomerCard:
                                SetCustomerCard(txtInput.Text);
                                break;
                            case EnteringDataType.PercentAllowance:
                                try
                                {
                                    num3 = decimal.Parse(txtInput.Text);
                                }
                                catch (Exception)
                                {
                                    // As with percent discount, unparsable input becomes 0 and is
                                    // rejected by the range check.
                                    num3 = decimal.Zero;
                                }
                                if (num3 <= decimal.Zero || num3 > 100M)
                                {
                                    ShowMessage("You are wrote wrong Number");
                                    return;
                                }
                                ApplySaleDiscount(num3);
                                break;

                            case EnteringDataType.RowPercentAllowance:
                                try
                                {
                                    num3 = decimal.Parse(txtInput.Text);
                                }
                                catch (Exception)
                                {
                                    // Unparsable input becomes 0 here as well.
                                    num3 = decimal.Zero;
                                }
                                if (num3 <= decimal.Zero || num3 > 100M)
                                {
                                    ShowMessage("You are wrote wrong Number");
                                    return;
                                }
                                // Errors from ApplyRowDiscount in this mode are shown as a plain
                                // message box and do not reach the outer handlers, so they never
                                // cause a retry.
                                try
                                {
                                    ApplyRowDiscount(num3);
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                    break;
                                }

                            case EnteringDataType.PriceAllowance:
                                try
                                {
                                    num3 = decimal.Parse(txtInput.Text);
                                }
                                catch (Exception)
                                {
                                    ShowMessage("You are wrote wrong Number");
                                    return;
                                }
                                // Zero is refused along with negatives, so only strictly positive
                                // amounts reach the allowance.
                                if (num3 <= decimal.Zero)
                                {
                                    ShowMessage("Negative numbers cannot be specified.");
                                    return;
                                }
                                ApplyRowDiscount(num3);
                                break;

                            case EnteringDataType.CashIncome:
                                try
                                {
                                    num3 = decimal.Parse(txtInput.Text);
                                }
                                catch (Exception)
                                {
                                    ShowMessage("You are wrote wrong Number");
                                    return;
                                }
                                if (num3 <= decimal.Zero)
                                {
                                    ShowMessage("Negative numbers cannot be specified.");
                                    return;
                                }
                                // Cash income is registered as a positive amount; cash outcome
                                // further down sends the same value negated.
                                RegisterCashOperation(num3);
                                break;

                            case EnteringDataType.CashOutcome:
                                try
                                {
                                    num3 = decimal.Parse(txtInput.Text);
                                }
                                catch (Exception)
                                {
                                    ShowMessage("You are wrote wrong Number");
                                    return;
                                }
                                if (num3 <= decimal.Zero)
                                {
                                    ShowMessage("Negative numbers cannot be specified.");
                                    return;
                                }
                                RegisterCashOperation(-num3);
                                break;

                            case EnteringDataType.Quantity:
                                try
                                {
                                    num3 = decimal.Parse(txtInput.Text);
                                }
                                catch (Exception)
                                {
                                    // Unlike the other numeric modes, unparsable quantity text is
                                    // not refused but treated as 1. Zero or negative quantities
                                    // are refused below.
                                    num3 = 1M;
                                }
                                if (num3 <= decimal.Zero)
                                {
                                    ShowMessage("You are wrote wrong Number");
                                    return;
                                }
                                SetRowQuantity(num3);
                                break;

                            case EnteringDataType.Label:
                                await AddItemByLabel(txtInput.Text);
                                break;

                            default:
                                // Barcode, Code and any other mode without its own case go through
                                // the general item lookup, with the mode passed along.
                                await FindAndAddItem(type, txtInput.Text);
                                break;
                        }
                    }
                    catch (ObjectDisposedException)
                    {
                        // A disposed-object error retries silently until the counter reaches zero;
                        // after that the error is dropped with no message.
                        if (num > 0)
                        {
                            num--;
                            retry = true;
                        }
                    }
                    catch (Exception ex2)
                    {
                        // Any other exception shows a warning and ends the loop without a retry.
                        ShowMessage("Error", MessageTypeEnum.Warning, ex2);
                    }
                    finally
                    {
                        CloseLoading(ovr_load);
                    }
                }
                while (retry);
            }
        }

        /// <summary>
        /// Forced and silent closes skip the confirmation and let the form close. Otherwise the
        /// close is allowed only after a confirmed and successful sale cancellation; every other
        /// path sets e.Cancel.
        /// </summary>
        private void frm_rmk_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsCloseForced())
            {
                return;
            }
            if (IsCloseSilent())
            {
                return;
            }
            frm_message_ok_cancel confirm = new frm_message_ok_cancel(Languages.GetValue("CancelSaleConfirm"));
            if (confirm.DialogResult == DialogResult.OK)
            {
                PersistentRetail persistentRetail = new PersistentRetail();
                // The value -1 marks a missing card or delivery order. The cancel-sale permission
                // is checked only when the sale has a card, a delivery order or at least one row,
                // so an empty sale can be cancelled without it.
                if (GetCurrentSale().retail_card_id != -1L || GetCurrentSale().doc_order_delivery_id != -1L || GetSaleRows().Length != 0)
                {
                    if (!persistentRetail.CheckPermission(PersistentRetail.PermissionEnum.doc_sale_status_cancel_sale))
                    {
                        new frm_message(new Error(persistentRetail.ErrorNo, persistentRetail.ErrorDescription), this);
                        e.Cancel = true;
                        return;
                    }
                }
                IOverlaySplashScreenHandle ovr_load = null;
                try
                {
                    ovr_load = ShowLoading();
                    // A linked delivery order is released before the sale is cancelled.
                    if (GetCurrentSale().doc_order_delivery_id > 0L)
                    {
                        ReleaseOrderDelivery();
                    }
                    bool cancelled = persistentRetail.CancelSale(GetCurrentSale().uuid);
                    // A reported error is shown even if CancelSale returned true, and the close
                    // then goes ahead.
                    if (persistentRetail.ErrorNo > 0)
                    {
                        new frm_message(new Error(persistentRetail.ErrorNo, persistentRetail.ErrorDescription), this);
                    }
                    if (!cancelled)
                    {
                        e.Cancel = true;
                        return;
                    }
                    try
                    {
                        // A customer display failure must not block closing, so errors while
                        // restoring the welcome lines are swallowed.
                        UpdateCustomerDisplay(true);
                    }
                    catch (Exception)
                    {
                    }
                    // Reaching this return leaves e.Cancel false, so the form closes. The final
                    // e.Cancel = true below applies only when the confirmation is not OK.
                    return;
                }
                finally
                {
                    CloseLoading(ovr_load);
                }
            }
            e.Cancel = true;
        }

        private void frm_rmk_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after the form has closed. Failures in saving the grid layout or closing the
            // second screen are swallowed so they cannot surface from the close.
            try
            {
                if (SybeTo.Global.Settings.GridLayout.AutoSaveLayoutBeforeClose)
                {
                    gridViewSale.SaveLayoutToXml(gridLayoutPath);
                }
                if (GetSecondScreen() != null)
                {
                    GetSecondScreen().Close();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The defaults (length 0, empty mask, MaskType.None) lift the length limit and remove
        /// input masking, which is how ResetInput returns the box to free barcode entry.
        /// </summary>
        private void SetInputMask(int maxLength = 0, string editMask = "", MaskType maskType = MaskType.None)
        {
            txtInput.Properties.MaxLength = maxLength;
            txtInput.Properties.Mask.MaskType = maskType;
            txtInput.Properties.Mask.EditMask = editMask;
        }

        /// <summary>
        /// Turns every row-level action button and bar item on or off together, including the card
        /// action pair.
        /// </summary>
        private void SetRowButtonsEnabled(bool visable)
        {
            btnRowAction1.Enabled = visable;
            bbiRowAction1.Enabled = visable;
            btnRowAction2.Enabled = visable;
            bbiRowAction2.Enabled = visable;
            bbiRowAction3.Enabled = visable;
            bbiRowAction4.Enabled = visable;
            bbiRowAction5.Enabled = visable;
            btnRowAction3.Enabled = visable;
            bbiRowAction6.Enabled = visable;
            bbiRowAction7.Enabled = visable;
            bbiRowAction8.Enabled = visable;
            btnRowAction4.Enabled = visable;
            btnRowAction5.Enabled = visable;
            btnRowAction6.Enabled = visable;
            bbiRowAction9.Enabled = visable;
            btnQuantity.Enabled = visable;
            bbiQuantity.Enabled = visable;
            // Quantity editing stays disabled when rows are being enabled for a sale tied to a
            // delivery order while the order-quantity control setting is on. In every other case
            // the quantity pair follows the flag.
            if (GetCurrentSale()?.doc_order_delivery_id > 0 && SybeTo.Global.Settings.Setting.cash_settings.OrderDeliveryQuantityControl && visable)
            {
                btnQuantity.Enabled = !visable;
                bbiQuantity.Enabled = !visable;
            }
            btnCardAction.Enabled = visable;
            bbiCardAction.Enabled = visable;
        }

        /// <summary>
        /// Returns the input line to barcode mode with no mask and empty text. Passing false keeps
        /// the current info text.
        /// </summary>
        private void ResetInput(bool visable = true)
        {
            SetInputMask(0, "", MaskType.None);
            SetEnteringDataType(EnteringDataType.Barcode);
            txtInput.Text = "";
            if (visable)
            {
                lblInfo.Text = string.Empty;
            }
            // With no rows and no customer card (id below 1), the preview prompt replaces the info
            // text whatever the flag was.
            if (gridViewSale.RowCount < 1 && GetCurrentSale() != null && GetCurrentSale().retail_card_id < 1)
            {
                lblInfo.Text = Languages.GetValue("previewRmkMessage");
            }
        }

        /// <summary>
        /// Picks the welcome or the sale pair of template lines from device settings. Placeholders
        /// are filled only when saleString is given, using the on-screen total text. The two lines
        /// are then sent to the customer display.
        /// </summary>
        private void UpdateCustomerDisplay(bool welcome, CustomerDisplaySaleString saleString = null)
        {
            string line1 = string.Empty;
            string line2 = string.Empty;
            if (welcome)
            {
                line1 = SybeTo.Global.Settings.Setting.device_management.CustomerDisplayWellcomeString1;
                line2 = SybeTo.Global.Settings.Setting.device_management.CustomerDisplayWellcomeString2;
            }
            else
            {
                line1 = SybeTo.Global.Settings.Setting.device_management.CustomerDisplaySaleString1;
                line2 = SybeTo.Global.Settings.Setting.device_management.CustomerDisplaySaleString2;
            }
            if (saleString != null)
            {
                string total = lblTotal.Text.Trim();
                saleString.total_str = total;
                line1 = FillCustomerDisplayTemplate(line1, saleString);
                line2 = FillCustomerDisplayTemplate(line2, saleString);
            }
            PersistentRetail persistentRetail = new PersistentRetail();
            persistentRetail.SendDataToCustomerDisplay(line1, line2);
        }

        /// <summary>
        /// Replaces each known brace placeholder with the matching string from saleString. For
        /// example, "Total {total}" with total_str "300.00" becomes "Total 300.00". A null value
        /// removes the placeholder, and unknown placeholders stay as written.
        /// </summary>
        private string FillCustomerDisplayTemplate(string template, CustomerDisplaySaleString saleString)
        {
            template = template.Replace("{item_name}", saleString.item_name);
            template = template.Replace("{quantity}", saleString.quantity_str);
            template = template.Replace("{price}", saleString.price_str);
            template = template.Replace("{amount}", saleString.amount_str);
            template = template.Replace("{total}", saleString.total_str);
            return template;
        }

        /// <summary>
        /// Refreshes the whole info area for grid row idx. A row with a null key is treated as
        /// having no item: row actions are disabled, the customer display is set to welcome and the
        /// picture is hidden.
        /// </summary>
        private void ShowSelectedRow(int idx)
        {
            bbiEditableRowAction.Enabled = false;
            btnEditableRowAction.Enabled = false;
            if (gridViewSale.GetRowCellValue(idx, colRowKey) == null)
            {
                SetRowButtonsEnabled(false);
                // With no item row, only one of the card or no-card action pairs is enabled,
                // chosen by whether the sale has a customer card (id above 0).
                if (GetCurrentSale()?.retail_card_id > 0L)
                {
                    btnCardAction.Enabled = true;
                    bbiCardAction.Enabled = true;
                }
                else
                {
                    btnNoCardAction.Enabled = true;
                    bbiNoCardAction.Enabled = true;
                }
                lblInfo.Text = "";
                if (gridViewSale.RowCount < 1)
                {
                    lblInfo.Text = Languages.GetValue("previewRmkMessage");
                }
                lblRowCalculation.Text = "";
                lblPackageName.Visible = false;
                lblChannel.Visible = false;
                SetRowNoteVisible(false);
                UpdateCustomerDisplay(true);
                picItemImage.Visible = false;
                return;
            }
            // Fixed rows keep the editable-row actions disabled, which were switched off at the
            // top of this method.
            if (!(bool)gridViewSale.GetRowCellValue(idx, colIsFixedRow))
            {
                bbiEditableRowAction.Enabled = true;
                btnEditableRowAction.Enabled = true;
            }
            SetRowButtonsEnabled(true);

            string itemName = gridViewSale.GetRowCellValue(idx, colItemName).ToString();
            lblInfo.Text = itemName;
            // Package, channel and note are each shown only when the cell holds non-blank text;
            // null or whitespace hides the matching label.
            object rowCellValue2 = gridViewSale.GetRowCellValue(idx, colPackageName);
            if (rowCellValue2 != null)
            {
                string text = rowCellValue2.ToString();
                if (!string.IsNullOrWhiteSpace(text))
                {
                    lblPackageName.Text = Languages.GetValue("Packagename") + ": " + text;
                    lblPackageName.Visible = true;
                }
                else
                {
                    lblPackageName.Visible = false;
                }
            }
            else
            {
                lblPackageName.Visible = false;
            }
            object rowCellValue3 = gridViewSale.GetRowCellValue(idx, colChannel);
            if (rowCellValue3 != null)
            {
                string text2 = rowCellValue3.ToString();
                if (!string.IsNullOrWhiteSpace(text2))
                {
                    lblChannel.Text = Languages.GetValue("Channel") + ": " + text2;
                    lblChannel.Visible = true;
                }
                else
                {
                    lblChannel.Visible = false;
                }
            }
            else
            {
                lblChannel.Visible = false;
            }
            object rowCellValue4 = gridViewSale.GetRowCellValue(idx, colNote);
            if (rowCellValue4 != null)
            {
                string text3 = rowCellValue4.ToString();
                if (!string.IsNullOrWhiteSpace(text3))
                {
                    lblRowNote.Text = text3;
                    SetRowNoteVisible(true);
                }
                else
                {
                    SetRowNoteVisible(false);
                }
            }
            else
            {
                SetRowNoteVisible(false);
            }
            // Builds "quantity * price [± discount] = amount", with the amount read from the grid
            // and not computed here. For example, quantity 2, price 150, no discount and amount
            // 300 give "2.00 * 150.00 = 300.00"; group and decimal separators follow the current
            // culture.
            decimal num = (decimal)gridViewSale.GetRowCellValue(idx, colQuantity);
            string text4 = num.ToString("#,0.00");
            decimal price = (decimal)gridViewSale.GetRowCellValue(idx, colPrice);
            string text5 = price.ToString("#,0.00");
            decimal num2 = (decimal)gridViewSale.GetRowCellValue(idx, colDiscount);
            string text6 = "";
            if (num2 > decimal.Zero)
            {
                text6 = string.Format(" + {0} ", num2);
            }
            else if (num2 < decimal.Zero)
            {
                text6 = string.Format(" - {0} ", num2);
            }
            decimal num3 = (decimal)gridViewSale.GetRowCellValue(idx, colAmount);
            string text7 = num3.ToString("#,0.00");
            lblRowCalculation.Text = text4 + " * " + text5 + text6 + " = " + text7;
            // Customer display errors are swallowed so that the rest of the row refresh still
            // runs.
            try
            {
                CustomerDisplaySaleString customerDisplaySaleString = new CustomerDisplaySaleString
                {
                    item_name = gridViewSale.GetRowCellValue(idx, colItemName).ToString(),
                    quantity_dec = (decimal)gridViewSale.GetRowCellValue(idx, colQuantity),
                    price_dec = (decimal)gridViewSale.GetRowCellValue(idx, colItemPrice)
                };
                UpdateCustomerDisplay(false, customerDisplaySaleString);
            }
            catch (Exception)
            {
            }
            // Without an item id, the method stops here, before image and second-screen handling.
            object rowCellValue5 = gridViewSale.GetRowCellValue(idx, colItemId);
            if (rowCellValue5 == null)
            {
                return;
            }
            long num4 = (long)rowCellValue5;
            if (SybeTo.Global.Settings.Setting.cash_settings.ShowItemImage)
            {
                // The previous picture is hidden first, so a row without an image never keeps
                // showing the last one.
                if (picItemImage.Visible)
                {
                    picItemImage.Hide();
                }
                object rowCellValue6 = gridViewSale.GetRowCellValue(idx, colWithoutImage);
                // A missing or true without-image flag, or a non-blank exclusion value, ends the
                // method. These returns also skip the second-screen update below.
                if (rowCellValue6 == null)
                {
                    return;
                }
                if ((bool)rowCellValue6)
                {
                    return;
                }
                object rowCellValue7 = gridViewSale.GetRowCellValue(idx, colImageExclusion);
                if (rowCellValue7 != null && !string.IsNullOrWhiteSpace(rowCellValue7.ToString()))
                {
                    return;
                }
                // Stores the id and starts the timer; imageTimer_Tick loads the picture once the
                // interval has passed.
                SetImageItemId(num4);
                imageTimer.Enabled = true;
            }
            if (GetSecondScreen() != null)
            {
                GetSecondScreen().SetItemInfo(idx);
            }
        }

        private void SetRowNoteVisible(bool visible)
        {
            pnlRowNote.Visible = visible;
            lblRowNote.Visible = visible;
        }

        /// <summary>
        /// Fires once per selection. It shows a loading image, starts loading the stored item's
        /// picture, then stops the timer and resets the stored id to 0.
        /// </summary>
        private void imageTimer_Tick(object sender, EventArgs e)
        {
            picItemImage.Show();
            picItemImage.Image = Resources.loading;
            LoadItemImage(GetImageItemId());
            imageTimer.Enabled = false;
            SetImageItemId(0L);
        }

        /// <summary>
        /// Runs the load through Invoke on the form's thread. The inventory reader is created on
        /// first use and kept in the field.
        /// </summary>
        private async void LoadItemImage(long item_id)
        {
            this.Invoke((MethodInvoker)async delegate
            {
                if (inventoryPersistent == null)
                {
                    inventoryPersistent = new PersistentInventory();
                }
                ItemImageModel itemImage = new ItemImageModel();

                // With ShowItemImage off, the empty model is kept, its url is blank and the
                // picture box is hidden.
                if (SybeTo.Global.Settings.Setting.cash_settings.ShowItemImage)
                {
                    itemImage = inventoryPersistent.GetItemImage(item_id);
                }
                if (!string.IsNullOrWhiteSpace(itemImage.url))
                {
                    // LoadAsync starts fetching the picture from the url. After a 10 ms pause, the
                    // image currently held by Picture_edit_1 is assigned to the picture box.
                    picItemImage.LoadAsync(itemImage.url);
                    await Task.Delay(10);
                    picItemImage.Image = Picture_edit_1.Image;
                }
                else
                {
                    picItemImage.Visible = false;
                }
            });
        }

        /// <summary>
        /// Sizes the item picture as a fraction of the form height and pins it to the bottom-left
        /// or bottom-right of Monitor_group.
        /// </summary>
        private void SetupItemImage()
        {
            imageTimer.Interval = 450;
            picItemImage.Properties.SizeMode = PictureSizeMode.Squeeze;
            // ItemImageSize is used as a 1-based index into five fractions, so only settings 1 to
            // 5 map to a fraction. For example, 3 selects 0.2.
            float num = new float[5]
            {
                0.1f,
                0.15f,
                0.2f,
                0.25f,
                0.3f
            }[SybeTo.Global.Settings.Setting.cash_settings.ItemImageSize - 1];
            // Example: a form height of 800 with fraction 0.2 gives 160 px high. Integer math
            // gives a width of 160 / 3 * 4 = 53 * 4 = 212 px, so the ratio is close to, not
            // exactly, 4:3.
            int num2 = (int)((float)base.Height * num);
            picItemImage.Height = num2;
            picItemImage.Width = num2 / 3 * 4;
            // Positions other than Left and Right leave the picture box where it already is.
            if (SybeTo.Global.Settings.Setting.cash_settings.ItemImagePosition == ItemImagePositionEnum.Left)
            {
                picItemImage.Location = new Point(Monitor_group.Location.X, Monitor_group.Height - picItemImage.Height + Monitor_group.Location.Y);
            }
            else if (SybeTo.Global.Settings.Setting.cash_settings.ItemImagePosition == ItemImagePositionEnum.Right)
            {
                picItemImage.Location = new Point(Monitor_group.Width - picItemImage.Width + Monitor_group.Location.X, Monitor_group.Height - picItemImage.Height + Monitor_group.Location.Y);
            }
        }

        // Other names the partials use for members of this file; each forwards in one line.
        private IOverlaySplashScreenHandle OverlaySplashScreenStart() => ShowLoading();
        private IOverlaySplashScreenHandle ShowWaitForm() => ShowLoading();
        private IOverlaySplashScreenHandle GetWaitSplash() => ShowLoading();
        private IOverlaySplashScreenHandle show_work_time() => ShowLoading();
        private void OverlaySplashScreenStop(IOverlaySplashScreenHandle handle) => CloseLoading(handle);
        private void ProcessById(IOverlaySplashScreenHandle handle) => CloseLoading(handle);
        private void CloseWaitSplash(IOverlaySplashScreenHandle handle) => CloseLoading(handle);
        private void CloseSplash(IOverlaySplashScreenHandle handle) => CloseLoading(handle);
        private void SetMask(int maxLength, string editMask, MaskType maskType) => SetInputMask(maxLength, editMask, maskType);
        private void init_emiEdit_mask(int maxLength, string editMask, MaskType maskType) => SetInputMask(maxLength, editMask, maskType);
        /// <summary>
        /// cancelEntering and RestoreCursor pass their flag through, while CHMHfjjDTg uses
        /// ResetInput's default of true.
        /// </summary>
        private void cancelEntering(bool visable) => ResetInput(visable);
        private void RestoreCursor(bool visable) => ResetInput(visable);
        private void CHMHfjjDTg() => ResetInput();
        private void refreshAfterSetFocus(int idx) => ShowSelectedRow(idx);
        private void Select_Row(int idx) => ShowSelectedRow(idx);

        /// <summary>The customer display shows its welcome lines while the receipt has no rows.</summary>
        private void CheckWControl()
        {
            if (gridViewSale.RowCount < 1)
                UpdateCustomerDisplay(true);
        }

        /// <summary>Reads item pictures for the image timer.</summary>
        private PersistentInventory inventoryPersistent;

        /// <summary>Puts the seller whose code was typed on the sale and shows the sale again.</summary>
        private void SetSeller(SellerModel seller)
        {
            PersistentRetail retail = new PersistentRetail();
            bool result = retail.SetSellerToDocSale(GetCurrentSale().uuid, seller.retail_seller_id);
            // A reported error shows a message and stops before any reload, even if the call
            // returned true.
            if (retail.ErrorNo > 0)
            {
                new frm_message(new Error(retail.ErrorNo, retail.ErrorDescription), this);
                return;
            }
            // The sale is reloaded from its uuid only on success, so the grid and totals reflect
            // the new seller.
            if (result)
                ReloadDocSale(GetCurrentSale().uuid);
        }
        // End of the other names.
    }
}

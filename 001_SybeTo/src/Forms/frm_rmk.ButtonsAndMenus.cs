/*
 * Carries out the sale form's row and document actions from bar items, buttons and the on-screen
 * keypad. Most row actions follow one pattern. A new PersistentRetail checks a permission, then
 * ValidateDoc runs and the focused row of gridViewSale is read. One PersistentRetail method is
 * called, and its ErrorNo is checked before its result is used. Successful row changes end with
 * RefreshDocSale_OnCaret on the affected row uuid, while actions that replace the sale end with
 * ReloadSession on the new sale uuid. Bar-item handlers and button clicks share logic by calling
 * one another with null arguments.
 */
namespace SybeTo.Forms
{
    using DevExpress.Utils;
    using DevExpress.Utils.Svg;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraLayout;
    using DevExpress.XtraSplashScreen;
    using DevExpress.XtraPrinting;
    using System;
    using System.Drawing;
    using System.Management;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using SybeTo.Forms.rmk;


    public partial class frm_rmk : XtraForm
    {
        /// <summary>
        /// Applies a percentage allowance typed in txtInput to the focused row. The row must exist
        /// and must be neither a returned row nor one with a parent uuid, which gives error 3012.
        /// The percent must parse and lie above 0 and up to 1000, so 0 or -5 gives 3031 and 1000.01
        /// gives 3038. Text that does not parse returns without any message.
        /// </summary>
        void OnRowPercentAllowance()
        {
            if (gridViewSale.GetFocusedRowCellValue(colRowKey) == null)
            {
                XtraMessageBox.Show(new SybeTo.Models.Errors.Error(3008, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-2007298399 - 1374859754) ^ 912944887)).ToString());
                return;
            }

            if (Convert.ToBoolean(gridViewSale.GetFocusedRowCellValue(column_is_returned)) || gridViewSale.GetFocusedRowCellValue(column_parent_uuid) != null)
            {
                XtraMessageBox.Show(new SybeTo.Models.Errors.Error(3012, "").ToString());
                return;
            }

            string rowUuid = gridViewSale.GetFocusedRowCellValue(colRowKey).ToString();

            decimal percent;
            if (!decimal.TryParse(txtInput.Text, out percent))
                return;

            if (percent <= 0)
            {
                new frm_message(new SybeTo.Models.Errors.Error(3031, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-(-1014387118)) ^ 1014260396)), this);
                return;
            }

            if (percent > 1000)
            {
                new frm_message(new SybeTo.Models.Errors.Error(3038, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1972926089 ^ -1973044683)), this);
                return;
            }

            SybeTo.Persistents.Retail.PersistentRetail retail = new SybeTo.Persistents.Retail.PersistentRetail();

            // The sale's price_type_id is passed with the row uuid and percent. A positive ErrorNo
            // returns before the refresh, whatever the returned flag says.
            bool success = retail.EditStockOpr_Row_Discount_Percent(rowUuid, percent, false, CurrentSale().price_type_id);

            if (retail.ErrorNo > 0)
            {
                XtraMessageBox.Show(new SybeTo.Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription).ToString());
                return;
            }

            // The grid is reloaded with the caret kept on the same row uuid.
            if (success)
                RefreshDocSale_OnCaret(rowUuid);
        }

        /// <summary>
        /// Spreads a fixed amount from txtInput over the whole sale by scaling each live row's
        /// price, so the sale total rises by that amount. Rows with has_storno set or a non-blank
        /// storno_uuid are left untouched and excluded from the totals.
        /// </summary>
        void OnPriceAllowance()
        {
            IOverlaySplashScreenHandle overlay = null;

            try
            {
                if (gridViewSale.RowCount < 1)
                    return;

                // The overlay is started inside try, so the finally block stops it on every return
                // path below. If the grid is empty, overlay is still null when the finally block
                // runs.
                overlay = OverlaySplashScreenStart();

                if (GetSaleTotal() <= 0)
                    return;

                // The array bound to Monitor_group is cast, not copied, so the price changes below
                // are made on the bound objects themselves before they are saved.
                SybeTo.Models.Retail.StockOperation[] operations = (SybeTo.Models.Retail.StockOperation[])Monitor_group.DataSource;

                decimal amount;
                if (!decimal.TryParse(txtInput.Text, out amount))
                {
                    new frm_message(new SybeTo.Models.Errors.Error(3031, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-248802700 ^ -248930084)), this);
                    return;
                }

                if (amount <= 0)
                {
                    new frm_message(new SybeTo.Models.Errors.Error(3031, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1958612777 ^ 1958493253)), this);
                    return;
                }

                // The amount must be above 0 and at most 99999999. Unparsable or non-positive
                // input gives 3031, and larger input gives 3038.
                if (amount > 99999999)
                {
                    new frm_message(new SybeTo.Models.Errors.Error(3038, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(837177265 ^ 837057565)), this);
                    return;
                }

                decimal newTotal = GetSaleTotal() + amount;
                // The scale factor is rounded to two decimals, so the scaled rows can miss the
                // target total. Example: a total of 300 and an amount of 100 give newTotal 400 and
                // a ratio of 1.33, not 1.3333.
                decimal ratio = Math.Round(newTotal / GetSaleTotal(), 2);

                decimal calculatedTotal;

                calculatedTotal = 0;
                foreach (SybeTo.Models.Retail.StockOperation operation in operations)
                {
                    if (!operation.has_storno && (System.String.IsNullOrWhiteSpace(operation.storno_uuid)))
                    {
                        operation.price *= ratio;
                        // calculatedTotal sums price times quantity over the scaled live rows
                        // only. Continuing the example, rows of 200x1 and 100x1 become 266 and
                        // 133, which sum to 399.
                        calculatedTotal += (operation.price * operation.quantity);
                    }
                }

                // The rounding gap, 400 - 399 = 1 in the example, is pushed onto a single row.
                decimal difference = newTotal - calculatedTotal;

                if (difference != 0)
                {
                    decimal maxPrice = 0;
                    decimal maxQuantity = 0;
                    int maxIndex = 0;
                    int index = -1;
                    // Finds the first live row with the highest price, since the strict < keeps
                    // the earlier row on ties. If no live row has a positive price, maxIndex stays
                    // 0 and maxQuantity stays 0.
                    foreach (SybeTo.Models.Retail.StockOperation operation in operations)
                    {
                        index++;
                        if (!operation.has_storno && (System.String.IsNullOrWhiteSpace(operation.storno_uuid)))
                            if (maxPrice < operation.price)
                            {
                                maxPrice = operation.price;
                                maxQuantity = operation.quantity;
                                maxIndex = index;
                            }
                    }

                    // The gap is divided by that row's quantity so that price times quantity
                    // absorbs it, and a quantity of 0 is treated as 1. In the example the 266 row
                    // gets +1 and becomes 267, bringing the total to 400. With a quantity of 2, a
                    // gap of 1 would add 0.5 per unit.
                    decimal correction = Math.Round(difference / (maxQuantity == 0 ? 1 : maxQuantity), 2);
                    operations[maxIndex].price += correction;
                }

                // The focused uuid is read so the caret returns to the same row after the refresh.
                string rowUuid = gridViewSale.GetFocusedRowCellValue(colRowKey).ToString();

                SybeTo.Persistents.Retail.PersistentRetail retail = new SybeTo.Persistents.Retail.PersistentRetail();

                // All rows, scaled and unscaled alike, are sent in one call.
                bool success = retail.EditStockOperation_Discount_Price(operations);

                if (retail.ErrorNo > 0)
                {
                    XtraMessageBox.Show(new SybeTo.Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription).ToString());
                    return;
                }

                if (success)
                    RefreshDocSale_OnCaret(rowUuid);
            }
            finally
            {
                // Runs on every exit, including the early returns inside try.
                OverlaySplashScreenStop(overlay);
            }
        }

        /// <summary>
        /// Moves focus one row up and stays put on the first row, handle 0.
        /// </summary>
        void btnRowUp_Click(object sender, System.EventArgs e)
        {
            if (gridViewSale.FocusedRowHandle - 1 >= 0)
                gridViewSale.FocusedRowHandle = gridViewSale.FocusedRowHandle - 1;
        }

        /// <summary>
        /// Moves focus one row down, bounded by DataRowCount, so the last data row is the limit.
        /// </summary>
        void btnRowDown_Click(object sender, System.EventArgs e)
        {
            if (gridViewSale.FocusedRowHandle + 1 < gridViewSale.DataRowCount)
                gridViewSale.FocusedRowHandle = gridViewSale.FocusedRowHandle + 1;
        }

        /// <summary>
        /// Switches the input area into quantity entry for the focused row, once the permission and
        /// ValidateDoc checks pass.
        /// </summary>
        void SetQuantity_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SybeTo.Persistents.Retail.PersistentRetail retail = new SybeTo.Persistents.Retail.PersistentRetail();
            if (!retail.CheckPermission(SybeTo.Persistents.Retail.PersistentRetail.PermissionEnum.stock_opr_row_set_quantity))
            {
                new frm_message(new SybeTo.Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription), this);
                return;
            }

            if (!ValidateDoc())
                return;

            if (gridViewSale.GetFocusedRowCellValue(colRowKey) == null)
                return;

            makeEnterDataVariant(SybeTo.Models.Retail.EnteringDataType.Quantity);
            // Clears text left from any earlier input mode before the new mask applies.
            txtInput.Text = "";

            // Without a unit type the mode stays switched, but no mask or prompt is set.
            object unitType = gridViewSale.GetFocusedRowCellValue(column_unit_id);
            if (unitType == null)
                return;

            // Piece units and all other units get different regular-expression masks.
            if ((SybeTo.Models.Retail.UnitType)unitType == SybeTo.Models.Retail.UnitType.pcs)
            {
                SetMask(10, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(~-2068414069 ^ 2068532656), MaskType.RegEx);
            }
            else
            {
                SetMask(10, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-2035014935 ^ -2034888409), MaskType.RegEx);
            }

            // The prompt is a localized text followed by a fixed suffix, and focus then returns to
            // the grid.
            lblInfo.Text = SybeTo.Global.Languages.GetValue(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-(255499552)) ^ -255532074)) + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1958612777 ^ 1958611877);
            gridViewSale.Focus();
        }

        void btnQuantity_Click(object sender, System.EventArgs e)
        {
            SetQuantity_ItemClick(null, null);
        }

        /// <summary>
        /// Opens frm_edit_row_rmk for the focused row and saves the quantity and price it returns.
        /// Returned rows and rows with a parent uuid are refused with 3012, as in the other row
        /// actions.
        /// </summary>
        void EditRow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SybeTo.Persistents.Retail.PersistentRetail retail = new SybeTo.Persistents.Retail.PersistentRetail();
            if (!retail.CheckPermission(SybeTo.Persistents.Retail.PersistentRetail.PermissionEnum.stock_opr_row_edit))
            {
                new frm_message(new SybeTo.Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription), this);
                return;
            }

            if (!ValidateDoc())
                return;

            if (gridViewSale.GetFocusedRowCellValue(colRowKey) == null)
                return;

            if (Convert.ToBoolean(gridViewSale.GetFocusedRowCellValue(column_is_returned)) || gridViewSale.GetFocusedRowCellValue(column_parent_uuid) != null)
            {
                XtraMessageBox.Show(new SybeTo.Models.Errors.Error(3012, "").ToString());
                return;
            }

            // The colIsFixedRow value goes to the dialog as a flag. The same PersistentRetail
            // instance is passed by ref and is later used to save the row.
            bool flag = (bool)gridViewSale.GetFocusedRowCellValue(colIsFixedRow);
            string rowUuid = gridViewSale.GetFocusedRowCellValue(colRowKey).ToString();
            decimal rowQuantity = (decimal)gridViewSale.GetFocusedRowCellValue(colQuantity);

            decimal rowPrice = (decimal)gridViewSale.GetFocusedRowCellValue(colPrice);
            decimal rowPrice2 = (decimal)gridViewSale.GetFocusedRowCellValue(colItemPrice);

            decimal chequeAmount = rowQuantity * GetSaleTotal() - GetSaleTotal();
            SybeTo.Models.Retail.UnitType unitType = (SybeTo.Models.Retail.UnitType)gridViewSale.GetFocusedRowCellValue(column_unit_id);

            frm_edit_row_rmk frm = new frm_edit_row_rmk(new SybeTo.Models.Retail.EditRowModel { quantity = rowQuantity,
                price = rowPrice, price2 = rowPrice2, cheque_amount = chequeAmount, unit_type = unitType },
                flag, ref retail);

            if (frm.ShowDialog() != DialogResult.OK)
                return;

            decimal quantity;
            quantity = 0;
            // A new quantity is kept only when the dialog returns a positive value that differs
            // from the row's own; otherwise quantity stays 0. Piece units are truncated, so 2.7
            // becomes 2, while non_pcs keeps decimals. Any other unit type also leaves 0.
            if (frm.quantity_ > 0 && (frm.quantity_ != rowQuantity))
            {
                if (unitType == SybeTo.Models.Retail.UnitType.pcs)
                {
                    quantity = Math.Truncate(frm.quantity_);
                }
                else if (unitType == SybeTo.Models.Retail.UnitType.non_pcs)
                {
                    quantity = frm.quantity_;
                }

            }

            // The edit button is disabled while the row is saved, and it is re-enabled both on
            // error and after the call completes.
            btnEditableRowAction.Enabled = false;

            bool success = retail.EditStockOperation_Row(rowUuid, quantity, frm.price_, -1);

            if (retail.ErrorNo > 0)
            {
                XtraMessageBox.Show(new SybeTo.Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription).ToString());
                btnEditableRowAction.Enabled = true;
                return;
            }

            if (success)
            {
                // On success CHMHfjjDTg runs before the grid is refreshed on the edited row.
                CHMHfjjDTg();
                RefreshDocSale_OnCaret(rowUuid);
            }

            btnEditableRowAction.Enabled = true;
        }

        void btnEditableRowAction_Click(object sender, System.EventArgs e)
        {
            EditRow_ItemClick(null, null);
        }

        /// <summary>
        /// Bar-item handler that runs StornoFocusedRow, as btnStorno does.
        /// </summary>
        void bmxHvZoHjM(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            StornoFocusedRow();
        }

        void btnStorno_Click(object sender, System.EventArgs e)
        {
            StornoFocusedRow();
        }

        /// <summary>
        /// Reverses the focused row through StornoStockOperation after the permission, ValidateDoc
        /// and row checks. The caret then moves to the uuid returned by that call rather than to
        /// the original row. A blank returned uuid skips the refresh.
        /// </summary>
        void StornoFocusedRow()
        {
            SybeTo.Persistents.Retail.PersistentRetail retail = new SybeTo.Persistents.Retail.PersistentRetail();
            if (!retail.CheckPermission(SybeTo.Persistents.Retail.PersistentRetail.PermissionEnum.stock_opr_row_storno))
            {
                new frm_message(new SybeTo.Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription), this);
                return;
            }


            if (!ValidateDoc())
                return;

            if (gridViewSale.GetFocusedRowCellValue(colRowKey) == null)
                return;

            string rowUuid = gridViewSale.GetFocusedRowCellValue(colRowKey).ToString();

            if (Convert.ToBoolean(gridViewSale.GetFocusedRowCellValue(column_is_returned)) || gridViewSale.GetFocusedRowCellValue(column_parent_uuid) != null)
            {
                XtraMessageBox.Show(new SybeTo.Models.Errors.Error(3012, "").ToString());
                return;
            }

            string stornoUuid = retail.StornoStockOperation(rowUuid);
            if (retail.ErrorNo > 0)
            {
                XtraMessageBox.Show(new SybeTo.Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription).ToString());
                return;
            }

            if (!System.String.IsNullOrWhiteSpace(stornoUuid))
            {
                CHMHfjjDTg();
                RefreshDocSale_OnCaret(stornoUuid);
            }
        }

        /// <summary>
        /// Cancels the current sale and starts a new one. Nothing happens when the sale has no
        /// retail card (retail_card_id below 1) and the grid has no rows.
        /// </summary>
        void CancelSale_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SybeTo.Persistents.Retail.PersistentRetail retail = new SybeTo.Persistents.Retail.PersistentRetail();
            if (!retail.CheckPermission(SybeTo.Persistents.Retail.PersistentRetail.PermissionEnum.doc_sale_status_cancel_sale))
            {
                new frm_message(new SybeTo.Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription), this);
                return;
            }

            if (!ValidateDoc())
                return;

            if (CurrentSale().retail_card_id < 1 && gridViewSale.RowCount < 1)
                return;

            // The action continues only when the confirmation's DialogResult is Yes. The overlay
            // starts after that check.
            frm_message_yes_no frm = new frm_message_yes_no(SybeTo.Global.Languages.GetValue(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(~561659693 ^ -561525624)));
            if (frm.DialogResult != DialogResult.Yes)
                return;

            IOverlaySplashScreenHandle overlay = null;

            try
            {
                overlay = OverlaySplashScreenStart();
                bool cancelled;

                if (GetSaleRows() != null)
                    foreach (SybeTo.Models.Retail.StockOperation operation in GetSaleRows())
                    {
                        // Cancelling is blocked if any live row has a negative price. Error 3039
                        // names that row's order and item name, and the finally block still stops
                        // the overlay.
                        if (!operation.has_storno && (System.String.IsNullOrWhiteSpace(operation.storno_uuid)) && operation.price < 0)
                        {
                            new frm_message(new SybeTo.Models.Errors.Error(3039, System.String.Format(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-697979122 ^ -697853170), operation.order, operation.item.name)), this);
                            return;
                        }
                    }

                // A sale tied to a delivery order, with doc_order_delivery_id above 0, releases
                // that order before the sale is cancelled.
                if (CurrentSale().doc_order_delivery_id > 0)
                {
                    ReleaseOrderDelivery();
                }

                cancelled = retail.CancelSale(CurrentSale().uuid);
                if (retail.ErrorNo > 0)
                {
                    XtraMessageBox.Show(new SybeTo.Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription).ToString());
                    return;
                }

                // After a successful cancel a fresh sale is created and the session is reloaded on
                // its uuid. A blank uuid leaves the session as it is.
                if (cancelled)
                {
                    string saleUuid = retail.CreateSale();
                    if (retail.ErrorNo > 0)
                    {
                        XtraMessageBox.Show(new SybeTo.Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription).ToString());
                        return;
                    }
                    if (!System.String.IsNullOrWhiteSpace(saleUuid))
                        ReloadSession(saleUuid);
                }
            }
            finally
            {
                OverlaySplashScreenStop(overlay);
            }
        }

        void btnCancelSale_Click(object sender, System.EventArgs e)
        {
            CancelSale_ItemClick(null, null);
        }

        /// <summary>
        /// Starts payment through btn_payment_Click(false), but ignores the click when less than
        /// 100 ms have passed since the time returned by hvjrRX4G3W.
        /// </summary>
        void RlFHnWRwQD(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if ((System.DateTime.Now - hvjrRX4G3W()).TotalMilliseconds < 100)
                return;

            btn_payment_Click(false);
        }

        void btnSale_Click(object sender, System.EventArgs e)
        {
            btn_payment_Click(false);
        }

        /// <summary>
        /// Toggles the visibility of LniOWGaT33. When item images are shown, it then pins
        /// picItemImage to the bottom-left or bottom-right corner of Monitor_group. Example: with
        /// Monitor_group at (10, 20) sized 400x300 and an image of 100x80, Left gives (10, 240) and
        /// Right gives (310, 240). Any other position leaves the image where it is.
        /// </summary>
        void s4FvjgrwQi(object sender, System.EventArgs e)
        {
            if (LniOWGaT33.Visible)
                LniOWGaT33.Hide();
            else LniOWGaT33.Show();

            if (!SybeTo.Global.Settings.Setting.cash_settings.ShowItemImage) return;

            if (SybeTo.Global.Settings.Setting.cash_settings.ItemImagePosition == SybeTo.Models.Retail.ItemImagePositionEnum.Left)
            {
                picItemImage.Location =
                    new System.Drawing.Point(Monitor_group.Location.X, Monitor_group.Height - picItemImage.Height + Monitor_group.Location.Y);
            }
            else if (SybeTo.Global.Settings.Setting.cash_settings.ItemImagePosition == SybeTo.Models.Retail.ItemImagePositionEnum.Right)
            {
                picItemImage.Location =
                    new System.Drawing.Point(Monitor_group.Width - picItemImage.Width + Monitor_group.Location.X, Monitor_group.Height - picItemImage.Height + Monitor_group.Location.Y);
            }
        }

        /// <summary>
        /// Keypad digit handler that appends the pressed button's caption to txtInput. The sender
        /// must be a SimpleButton, or the cast throws.
        /// </summary>
        void K1Zvtjt2h8(object sender, System.EventArgs e)
        {
            SimpleButton button = (SimpleButton)sender;
            txtInput.Text += button.Text;
        }

        /// <summary>
        /// Keypad control handler that matches the button caption against three keys. The first
        /// clears txtInput, the second deletes the last character when there is one, and the third
        /// submits by passing a carriage return to txtEntered_KeyPress. Other captions do nothing.
        /// </summary>
        void DK5vWBOsgv(object sender, System.EventArgs e)
        {
            string key = ((SimpleButton)sender).Text;
            if (key == KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-329514042 ^ -329421172))
            {
                txtInput.Text = "";
                return;
            }

            if (key == KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1636326204 ^ 1636422704))
            {
                if (txtInput.Text.Length > 0)
                    txtInput.Text = txtInput.Text.Remove(txtInput.Text.Length - 1);
            }
            else if (key == KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-(-1787835752)) ^ 1787935484))
            {
                txtEntered_KeyPress(sender, new KeyPressEventArgs('\r'));
            }
        }


        /// <summary>
        /// Switches the current sale between normal and return mode. The permission check applies
        /// only when turning a normal sale into a return, so turning a return back skips it.
        /// </summary>
        void ToggleReturn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SybeTo.Persistents.Retail.PersistentRetail retail = new SybeTo.Persistents.Retail.PersistentRetail();

            if (!CurrentSale().is_return && !(retail.CheckPermission(SybeTo.Persistents.Retail.PersistentRetail.PermissionEnum.doc_sale_set_return)))
            {
                new frm_message(new SybeTo.Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription), this);
                return;
            }


            // A null result with no ErrorNo set stops the toggle with a message.
            bool? hasOperations = retail.HasStockOperations_TMP(CurrentSale().uuid);
            if (retail.ErrorNo > 0)
            {
                new frm_message(new SybeTo.Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription), this);
                return;
            }

            if (!hasOperations.HasValue)
            {
                new frm_message(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1185347791 ^ -1185205459), this);
                return;
            }

            string saleUuid = CurrentSale().uuid;

            // A sale that already has rows or a retail card is not just flagged. After
            // confirmation the delivery order is released, the sale is cancelled and a new one is
            // created, and saleUuid then refers to the new sale. If the cancel returns false,
            // saleUuid keeps the old uuid.
            if (hasOperations.Value || CurrentSale().retail_card_id > 0)
            {
                frm_message_ok_cancel frm = new frm_message_ok_cancel(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-768863047 >> 1 ^ -384549320));
                if (frm.DialogResult != DialogResult.OK)
                    return;

                ReleaseOrderDelivery();

                bool cancelled = retail.CancelSale(CurrentSale().uuid);
                if (retail.ErrorNo > 0)
                {
                    new frm_message(new SybeTo.Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription), this);
                    return;
                }

                if (cancelled)
                {
                    saleUuid = retail.CreateSale();
                    if (retail.ErrorNo > 0)
                    {
                        new frm_message(new SybeTo.Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription), this);
                        return;
                    }
                }
            }

            long returnReasonId = 0;

            // isReturn holds the target state, the opposite of the current flag. It can fall back
            // to false below when the user declines the refund data or the reason.
            bool isReturn = !CurrentSale().is_return;

            if (isReturn)
            {
                // With IsVCRActive set, return mode needs refund details. The QR form is tried
                // first and the manual fiscal-data form second. Cancelling both leaves the sale
                // normal with error 3050. Accepted details are stored on CurrentSale and saved
                // against saleUuid.
                if (SybeTo.Global.Settings.Setting.device_management.IsVCRActive)
                {
                    frm_receipt_fiscal_qr qrForm = new frm_receipt_fiscal_qr();
                    if (qrForm.ShowDialog(this) == DialogResult.OK)
                    {
                        CurrentSale().refund_info = new SybeTo.Models.Retail.RefundInfo { QRCodeURL = qrForm.QrCodeUrl };
                        retail.SetRefundInfoToDocSale(saleUuid, CurrentSale().refund_info);
                    }
                    else
                    {
                        frm_receipt_fiscal_data dataForm = new frm_receipt_fiscal_data();
                        if (dataForm.ShowDialog(this) == DialogResult.OK)
                        {
                            CurrentSale().refund_info = new SybeTo.Models.Retail.RefundInfo
                            {
                                ReceiptNo = dataForm.edit_no.Value.ToString(),
                                DateTime = dataForm.edit_date.DateTime,
                                TerminalID = dataForm.edit_terminal_id.Text.Trim(),
                                FiscalSign = dataForm.edit_fiscal_sign.Text.Trim()
                            };
                            retail.SetRefundInfoToDocSale(saleUuid, CurrentSale().refund_info);
                        }
                        else
                        {
                            isReturn = false;
                            new frm_message(new SybeTo.Models.Errors.Error(3050, ""), this);
                        }
                    }
                }

                // returnReasonId stays 0 unless a reason is chosen from the list.
                if (isReturn && SybeTo.Global.Settings.Setting.cash_settings.ShowReturnReason)
                {
                    frm_return_reason_list reasonForm = new frm_return_reason_list();
                    // Cancelling the reason list leaves the sale a normal sale.
                    if (reasonForm.ShowDialog() != DialogResult.OK)
                        isReturn = false;
                    else
                        returnReasonId = reasonForm.id;
                }
            }

            // Refund details are dropped whenever the sale ends up not being a return, including
            // after the fallbacks above.
            if (!isReturn)
            {
                CurrentSale().refund_info = null;
            }
            // An error here is shown, but it does not stop the reload below.
            retail.SetIsReturnToDocSale(saleUuid, isReturn, returnReasonId);
            if (retail.ErrorNo > 0)
            {
                new frm_message(new SybeTo.Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription), this);
            }

            // When the sale had rows, the whole session is reloaded on saleUuid. Otherwise only
            // the document is reloaded, and then the button and labels are updated.
            if (hasOperations.Value)
            {
                ReloadSession(saleUuid);
                return;
            }

            LoadDocSale(retail.GetDocSale(saleUuid, ""));
            if (retail.ErrorNo > 0)
            {
                new frm_message(new SybeTo.Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription), this);
                return;
            }


            // btnReturn is enabled from CurrentSale().is_return after LoadDocSale.
            btnReturn.Enabled = CurrentSale().is_return;
            init_labels();
            return;
        }

        void btnReturn_Click(object sender, System.EventArgs e)
        {
            ToggleReturn_ItemClick(null, null);
        }

        void CloseForm_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        void btnClose_Click(object sender, System.EventArgs e)
        {
            CloseForm_ItemClick(null, null);
        }

        /// <summary>
        /// Logs the user out and blocks the form until someone signs in again. The logout is
        /// recorded and the branch user id is set to 0 before frm_auth opens. If the sign-in dialog
        /// is not confirmed the application exits; otherwise the panel is hidden and localization
        /// is reapplied.
        /// </summary>
        void LogOut()
        {
            ShowLogoutPanel(true);
            SybeTo.Persistents.Retail.PersistentRetail retail = new SybeTo.Persistents.Retail.PersistentRetail();
            retail.AddLogOut_ToHistory();
            SybeTo.Global.Branch.SetUserId(0L);

            frm_auth frm = new frm_auth();
            if (frm.ShowDialog() != DialogResult.OK)
            {
                Application.Exit();
                return;
            }

            ShowLogoutPanel(false);
            ApplyLocalization();
        }

        void btnLogOut_Click(object sender, System.EventArgs e)
        {
            LogOut();
        }

        /// <summary>
        /// Bar-item handler with the same logout behaviour as btnLogOut.
        /// </summary>
        void ajcvpeTBnT(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LogOut();
        }

        /// <summary>
        /// This bar item and HKDvc5Mfod both open delivery-order selection through
        /// OnDeliveryOrderSelect.
        /// </summary>
        void LWOvXeLupT(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OnDeliveryOrderSelect();
        }

        void HKDvc5Mfod(object sender, System.EventArgs e)
        {
            OnDeliveryOrderSelect();
        }

    }
}

/*
 * Handles the toolbar and menu actions of the retail cash screen: opening item pickers, starting
 * discount, price and seller input modes, applying external promo codes, changing the price type,
 * and driving a connected scale. The three allowance starters use the same sequence. They check a
 * permission on a new PersistentRetail and validate the document with ValidateDoc. They then
 * switch the input mode with OperationStart, clear txt_input and its mask, set the prompt in
 * lbl_info and focus the sale grid, so the value is typed and handled afterwards. Child dialogs
 * receive doc_sale data and the signalR reference, and their notify events feed chosen items back
 * into the sale. Two menu handlers map a picked option id to an array of actions by position.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using SybeTo.Forms.rmk;
using SybeTo.Forms.rmk.promo;
using SybeTo.Global;
using SybeTo.Global.Settings;
using SybeTo.Models.Errors;
using SybeTo.Models.Retail;
using SybeTo.Models.SYS;
using SybeTo.Persistents;
using SybeTo.Persistents.Retail;
using System;
using System.Windows.Forms;

namespace SybeTo.Forms
{
    public partial class frm_rmk : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Opens the quick item picker at the sale's current price type. Each item picked raises
        /// OnItemAddNotify, which is wired to Public_AddandGetStockOperation, so the pick is added
        /// to the sale.
        /// </summary>
        private void Btn_fast_click(object sender, EventArgs e)
        {
            PersistentRetail db = new PersistentRetail();
            rmk.frm_fast_items frm = new rmk.frm_fast_items(ref signalR, doc_sale.price_type_id);
            frm.OnItemAddNotify += Public_AddandGetStockOperation;
            frm.ShowDialog(this);
        }

        private void btn_item_search_click(object sender, ItemClickEventArgs e)
        {
            // Passes null event args, which Btn_fast_click does not read.
            Btn_fast_click(this, null);
        }

        private void frm_rmk_Activated(object sender, EventArgs e)
        {
        }

        private void Btn_cash_opr_Click(object sender, ItemClickEventArgs e)
        {
            CashPercentAllowance();
        }

        /// <summary>
        /// Starts document-level percent allowance entry. Only the permission failure shows a
        /// message, using the error held by the same PersistentRetail instance. The other guards,
        /// an invalid document or a grid with fewer than one row, return silently.
        /// </summary>
        private void CashPercentAllowance()
        {
            PersistentRetail db = new PersistentRetail();
            if (!db.CheckPermission(PersistentRetail.PermissionEnum.prms_retail_cash_cheque_percent_allowance))
            {
                new frm_message(new Error(db.ErrorNo, db.ErrorDescription), this);
                return;
            }

            if (!ValidateDoc())
            {
                return;
            }

            if (dgrid_stock_operation_view.RowCount < 1)
            {
                return;
            }

            // From here the next value entered in txt_input is read in PercentAllowance mode.
            // Text, mask and EditValue are reset so nothing left over from the previous mode is
            // carried into the new entry.
            OperationStart(EnteringDataType.PercentAllowance);

            txt_input.Text = "";
            SetMask(0, "", DevExpress.XtraEditors.Mask.MaskType.None);
            txt_input.EditValue = null;
            lbl_info.Text = $"{Languages.GetValue("ID_472")}";//İskonto Yaz 
            dgrid_stock_operation_view.Focus();
        }

        private void Btn_cash_opr_position_per_Click(object sender, ItemClickEventArgs e)
        {
            CashPositionPercentAllowance();
        }

        /// <summary>
        /// Starts row-level percent allowance entry under its own permission. Unlike the
        /// document-level and price variants, it does not check for an empty grid before switching
        /// mode.
        /// </summary>
        private void CashPositionPercentAllowance()
        {
            PersistentRetail db = new PersistentRetail();
            if (!db.CheckPermission(PersistentRetail.PermissionEnum.prms_retail_cash_position_percent_allowance))
            {
                new frm_message(new Error(db.ErrorNo, db.ErrorDescription), this);
                return;
            }

            if (!ValidateDoc())
            {
                return;
            }

            OperationStart(EnteringDataType.RowPercentAllowance);

            txt_input.Text = "";
            SetMask(0, "", DevExpress.XtraEditors.Mask.MaskType.None);
            txt_input.EditValue = null;
            lbl_info.Text = $"{Languages.GetValue("ID_471")}";//Satır Seçiniz 
            dgrid_stock_operation_view.Focus();
        }

        private void Btn_cash_opr_price_Click(object sender, ItemClickEventArgs e)
        {
            CashPriceAllowance();
        }

        /// <summary>
        /// Follows the same guard sequence as CashPercentAllowance, including the empty-grid check,
        /// but uses its own permission and the PriceAllowance mode.
        /// </summary>
        private void CashPriceAllowance()
        {
            PersistentRetail db = new PersistentRetail();
            if (!db.CheckPermission(PersistentRetail.PermissionEnum.prms_retail_cash_cheque_price_allowance))
            {
                new frm_message(new Error(db.ErrorNo, db.ErrorDescription), this);
                return;
            }

            if (!ValidateDoc())
            {
                return;
            }

            if (dgrid_stock_operation_view.RowCount < 1)
            {
                return;
            }

            OperationStart(EnteringDataType.PriceAllowance);

            txt_input.Text = "";
            SetMask(0, "", DevExpress.XtraEditors.Mask.MaskType.None);
            txt_input.EditValue = null;
            lbl_info.Text = $"{Languages.GetValue("ID_473")}"; //Fiyat Yaz
            dgrid_stock_operation_view.Focus();
        }

        /// <summary>
        /// The button and the toolbar item both route to StartCashOperation.
        /// </summary>
        private void Btn_cash_operation_Click(object sender, EventArgs e)
        {
            StartCashOperation();
        }

        private void BtnCashOperation_ItemClick(object sender, ItemClickEventArgs e)
        {
            StartCashOperation();
        }

        /// <summary>
        /// Switches to SetSeller mode. The entered value is later handled by SetSellerFromInput,
        /// which is also reachable as OnSellerSelect.
        /// </summary>
        private void SellerSelectStart()
        {
            OperationStart(EnteringDataType.SetSeller);

            txt_input.Text = "";
            SetMask(0, "", DevExpress.XtraEditors.Mask.MaskType.None);
            txt_input.EditValue = null;

            string caption = Languages.GetValue("");
            if (caption == "")
            {
                caption = "";
            }
            lbl_info.Text = $"{caption}";
            dgrid_stock_operation_view.Focus();
        }

        /// <summary>
        /// Reads a seller code from txt_input and assigns that seller to the current sale. Blank
        /// input, or input shorter than three characters after trimming, is ignored. Otherwise the
        /// first three characters are dropped as a prefix, the rest must parse as a long, the
        /// seller is checked with CheckSeller, and only then is it written with SetSellerToDocSale.
        /// </summary>
        private void SetSellerFromInput()
        {
            string input = txt_input.Text.Trim();
            if (string.IsNullOrWhiteSpace(input))
            {
                return;
            }

            if (input.Length < 3)
            {
                return;
            }

            int prefix_index = input.IndexOf("");
            if (prefix_index != 0)
            {
                XtraMessageBox.Show(new Error(Models.Errors.ErrorEnum.prg_hardware_connection_error, "").ToString());
                return;
            }

            string seller_code = input.Substring(prefix_index + 3);
            // If more than six characters remain, the first six are removed. For example, a
            // remainder of "123456789" becomes "789", so seller id 789 is used.
            if (seller_code.Length > 6)
            {
                seller_code = seller_code.Remove(0, 6);
            }

            long seller_id;
            // A remainder that is not a valid long, such as one containing letters, shows a
            // not-a-number error and assigns nothing.
            if (!long.TryParse(seller_code, out seller_id))
            {
                XtraMessageBox.Show(new Error(Models.Errors.ErrorEnum.prg_value_is_not_a_number, "").ToString());
                return;
            }

            PersistentRetail db = new PersistentRetail();
            db.CheckSeller(seller_id);
            // CheckSeller reports through ErrorNo rather than a return value. Any positive ErrorNo
            // stops the method before anything is written.
            if (db.ErrorNo > 0)
            {
                XtraMessageBox.Show(new Error(db.ErrorNo, db.ErrorDescription).ToString());
                return;
            }

            bool result = db.SetSellerToDocSale(doc_sale.uuid, seller_id);
            if (db.ErrorNo > 0)
            {
                XtraMessageBox.Show(new Error(db.ErrorNo, db.ErrorDescription).ToString());
                return;
            }

            // The sale is reloaded by uuid only when the update returns true, so the screen then
            // shows the assigned seller.
            if (result)
            {
                ReloadDocSale(doc_sale.uuid);
            }
        }

        private void BtnSeller_Click(object sender, EventArgs e)
        {
            SellerSelectStart();
        }

        /// <summary>
        /// Opens the favorite purchases list of the sale's customer. The guard returns only when a
        /// customer id is present and zero or negative. If doc_sale, retail_card or customer is
        /// null, the lifted comparison with null is false and execution continues.
        /// </summary>
        private void BtnSalesmanSelect_Click(object sender, EventArgs e)
        {
            if (doc_sale?.retail_card?.customer?.id <= 0)
            {
                return;
            }

            var _list = GetLocalFavoritePurchases();

            // Nothing is shown when GetLocalFavoritePurchases yields no entries.
            if (!_list.NotNullAndHasLength())
            {
                return;
            }

            rmk.frm_customer_favorite_purchases frm = new rmk.frm_customer_favorite_purchases(_list);

            frm.ItemAddNotify += AddtoDocSaleFavoriteItem;

            frm.ShowDialog(this);

            // Disposed explicitly because a form shown with ShowDialog is not disposed when it
            // closes.
            frm.Dispose();
        }

        /// <summary>
        /// Handler for the favorites dialog. It loads the item by id and shows a load error if it
        /// is missing. An item with has_child first opens frm_item_search limited to that item so a
        /// concrete child can be picked. The child's id_ replaces the parent id, and cancelling
        /// shows a no-record error and adds nothing.
        /// </summary>
        private void AddtoDocSaleFavoriteItem(long id)
        {
            PersistentRetail persist = new PersistentRetail();
            var item = persist.GetItemById(id);
            if (item == null)
            {
                XtraMessageBox.Show(new Error(1009, string.Format("ошибка загрузки: номенклатура: {0}", id)).ToString());
                return;
            }
            if (item.has_child)
            {
                frm_item_search frm = new frm_item_search(ref signalR, null, null, false, 0, item.id);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    id = frm.id_;
                }
                else
                {
                    XtraMessageBox.Show(new Error(Models.Errors.ErrorEnum.prg_no_record_select, "").ToString());
                    return;
                }
            }

            // Adds the resolved id with decimal.Zero and an empty string as the remaining
            // arguments.
            AddItemToDocSale(id, decimal.Zero, "");
        }

        /// <summary>
        /// Applies an external promo to the sale; return sales are left unchanged. The user first
        /// picks a promo, then frm_external_promo_code works with that promo id and the sale
        /// amount. On OK, its user id, code, discount and points are stored in
        /// doc_sale.external_promo_data.
        /// </summary>
        private void btnPromoEnter_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            if (doc_sale.is_return)
            {
                return;
            }

            frm_external_promo_list external_promo_code_frm = new frm_external_promo_list();

            if (external_promo_code_frm.ShowDialog(this) == DialogResult.OK)
            {
                // A zero id stops here even when the list dialog returned OK.
                if (external_promo_code_frm.id != decimal.Zero)
                {
                    PersistentRetail persist = new PersistentRetail();
                    frm_external_promo_code frm = new frm_external_promo_code(external_promo_code_frm.id, doc_sale.amount, ref persist, ref signalR);

                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        doc_sale.external_promo_data.promo_id = external_promo_code_frm.id;
                        doc_sale.external_promo_data.user_id = frm.external_user_id;
                        doc_sale.external_promo_data.opr_code = frm.external_code;
                        doc_sale.external_promo_data.discount_amount = frm.discount_amount;
                        doc_sale.external_promo_data.points = frm.points;

                        // Discount and points are passed to UpdateCahs as one summed amount. For
                        // example, a discount of 50 with 20 points gives 70. ReleaseDocSale then
                        // reinitialises the sale table through init_table_RMK.
                        UpdateCahs(false, frm.discount_amount + frm.points, false);

                        ReleaseDocSale(false);
                    }
                }
            }
        }

        /// <summary>
        /// Changes the sale's price type after a permission check. Picking the price type already
        /// in use does nothing. Otherwise ChangePriceType updates the stored sale first, and only
        /// if it succeeds are the local id and name refreshed from GetPriceTypeById and the stock
        /// balance view rebuilt.
        /// </summary>
        private void BtnPriceType_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PersistentRetail persist = new PersistentRetail();

            if (!persist.CheckPermission(PersistentRetail.PermissionEnum.prms_retail_cash_price_type_change))
            {
                XtraMessageBox.Show(new Error(persist.ErrorNo, persist.ErrorDescription).ToString());
                return;
            }

            frm_price_type_list frm = new frm_price_type_list();
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                if (doc_sale.price_type_id != frm.id)
                {
                    if (persist.ChangePriceType(doc_sale.uuid, frm.id))
                    {
                        PriceType price_type = persist.GetPriceTypeById(frm.id);
                        doc_sale.price_type_id = price_type.id;
                        doc_sale.price_type_name = price_type.name;

                        SetStockBalanceView();
                    }
                }
            }
            // Reached after every dialog result, so the list form is disposed whether or not a new
            // type was applied.
            frm.Dispose();
        }

        /// <summary>
        /// Enters Label mode with no permission or document check, and clears the current query
        /// before focusing the grid.
        /// </summary>
        private void BtnLabel_Click(object sender, ItemClickEventArgs e)
        {
            OperationStart(EnteringDataType.Label);
            txt_input.Text = "";
            lbl_info.Text = $"{Languages.GetValue("ID_934")}";//Etikete Sonlandır
            ClearQuery();
            dgrid_stock_operation_view.Focus();
        }

        /// <summary>
        /// Writes the scale's current weight into the focused row's quantity. It needs an active
        /// scale, row-edit permission, a valid document and a focused row. Returned rows, rows with
        /// any parent uuid and rows whose unit is UnitType.pcs are refused with an error.
        /// </summary>
        private void BtnReadWeight_Click(object sender, ItemClickEventArgs e)
        {
            if (!Setting.device_management.IsScaleActive)
            {
                return;
            }

            PersistentRetail db = new PersistentRetail();

            if (!db.CheckPermission(PersistentRetail.PermissionEnum.stock_opr_row_edit))
            {
                new frm_message(new Error(db.ErrorNo, db.ErrorDescription), this);
                return;
            }

            if (!ValidateDoc())
            {
                return;
            }

            if (dgrid_stock_operation_view.GetFocusedRowCellValue(column_row_id) is null)
            {
                return;
            }

            // The is object test is true for any non-null parent_uuid, so every child row is
            // refused here.
            if (Convert.ToBoolean(dgrid_stock_operation_view.GetFocusedRowCellValue(column_is_returned)) || dgrid_stock_operation_view.GetFocusedRowCellValue(column_parent_uuid) is object)
            {
                XtraMessageBox.Show(new Error(Models.Errors.ErrorEnum.PRG_TERAZI_ALT_ODERE_GORE_SEÇİLENLER, "").ToString());
                return;
            }

            if ((UnitType)dgrid_stock_operation_view.GetFocusedRowCellValue(column_unit_id) == UnitType.pcs)
            {
                XtraMessageBox.Show(new Error(Models.Errors.ErrorEnum.prg_ADET_satirina_gramaj_yazilmaz, "").ToString());
                return;
            }

            string row_id = dgrid_stock_operation_view.GetFocusedRowCellValue(column_row_id).ToString();
            decimal qty = (decimal)dgrid_stock_operation_view.GetFocusedRowCellValue(column_qty);

            ScalePersistent scale_read = new ScalePersistent();
            // Disconnect runs before resultCode is inspected, so the scale is disconnected after
            // both failed and successful reads.
            decimal weight = scale_read.GetWeight();
            scale_read.Disconnect();

            if (scale_read.resultCode != 0)
            {
                XtraMessageBox.Show(new Error(Models.Errors.ErrorEnum.prg_hardware_connection_error, $"{scale_read.resultCode} " + scale_read.resultCodeDescription).ToString());
                return;
            }

            // The row takes the weight read from the scale as its new quantity.
            bool result = db.EditStockOperation_Row(_uuid: row_id,
                                                _quantity: weight);

            // On a database error, the sale button is re-enabled before returning.
            if (db.ErrorNo > 0)
            {
                XtraMessageBox.Show(new Error(db.ErrorNo, db.ErrorDescription).ToString());
                btn_sale.Enabled = true;
                return;
            }
            // On success the sale is refreshed, then the caret is moved back to the edited row by
            // its uuid.
            if (result)
            {
                RefreshDocSale();
                RefreshDocSale_OnCaret(row_id);
            }
        }

        /// <summary>
        /// Zeroes the scale using the same connect, command and disconnect pattern as reading
        /// weight. Only a non-zero resultCode is reported.
        /// </summary>
        private void BtnScaleZero_Click(object sender, ItemClickEventArgs e)
        {
            if (!Setting.device_management.IsScaleActive)
            {
                return;
            }
            ScalePersistent scale_read = new ScalePersistent();
            scale_read.SetZero();
            scale_read.Disconnect();

            if (scale_read.resultCode != 0)
            {
                XtraMessageBox.Show(new Error(Models.Errors.ErrorEnum.prg_hardware_connection_error, $"{scale_read.resultCode} " + scale_read.resultCodeDescription).ToString());
                return;
            }
        }

        /// <summary>
        /// Tares the scale using the same pattern as zeroing. A non-zero resultCode is shown
        /// together with its description.
        /// </summary>
        private void BtnScaleTare_Click(object sender, ItemClickEventArgs e)
        {
            if (!Setting.device_management.IsScaleActive)
            {
                return;
            }
            ScalePersistent scale_read = new ScalePersistent();
            scale_read.SetTare();
            scale_read.Disconnect();

            if (scale_read.resultCode != 0)
            {
                XtraMessageBox.Show(new Error(Models.Errors.ErrorEnum.prg_hardware_connection_error, $"{scale_read.resultCode} " + scale_read.resultCodeDescription).ToString());
                return;
            }
        }

        private void frm_rmk_KeyUp2(object sender, KeyEventArgs e)
        {
        }

        private void frm_rmk_KeyDown2(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Opens the item selection dialog at the sale's price type, with picks forwarded to
        /// Public_AddandGetStockOperation in the same way as the quick picker.
        /// </summary>
        private void BtnItemSelection_Click(object sender, ItemClickEventArgs e)
        {
            frm_item_selection frm = new frm_item_selection(ref signalR, true, doc_sale.price_type_id);
            frm.OnItemAddNotify += Public_AddandGetStockOperation;
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Offers three options and runs the chosen one by position. Id 1 runs
        /// DocumentDiscountOperation, 2 runs RowDiscountOperation and 3 runs ItemListOperation. The
        /// ids in config must stay in step with the order of the action array.
        /// </summary>
        private void CustomerCollection_MenuItem_Click(object sender, EventArgs e)
        {
            var config = new DynamicAction[]
            {
                new DynamicAction()
                {
                    id = 1,
                    caption= Languages.GetValue("ID_1338")//Dip İskontosu
                },
                new DynamicAction()
                {
                    id=2,
                    caption=Languages.GetValue("ID_1548")//Satır İskontosu
                },
                new DynamicAction()
                {
                    id=3,
                    caption=Languages.GetValue("ID_789")//Urun Listesi
                 }
            };

            var action = new Action[]
                       {
                            DocumentDiscountOperation,
                            RowDiscountOperation,
                            ItemListOperation
                       };

            frm_cash_option_select frm = new frm_cash_option_select(config);

            frm.ShowDialog(this);

            // Ids are one-based, so id 2 invokes action[1]. Any id outside 1 to 3, including 0,
            // runs nothing.
            if (frm.id > 0 && frm.id <= action.Length)
            {
                action[frm.id - 1].Invoke();
            }
        }

        /// <summary>
        /// Uses the same id-to-action mapping with a different order: 1 is row percent, 2 is
        /// document percent and 3 is price allowance. Each of these still applies its own
        /// permission and document checks.
        /// </summary>
        private void CashDiscount_MenuItem_Click(object sender, EventArgs e)
        {
            var config = new DynamicAction[]
            {
                new DynamicAction()
                {
                    id = 1,
                    caption = Languages.GetValue("ID_1548")//Satır İskontosu
                },
                new DynamicAction()
                {
                    id=2,
                    caption=Languages.GetValue("ID_1338")//Dip İskontosu
                },
                new DynamicAction()
                {
                    id=3,
                    caption=Languages.GetValue("ID_1648")//Fiyat
                }
            };

            var action = new Action[]
                       {
                            CashPositionPercentAllowance,
                            CashPercentAllowance,
                            CashPriceAllowance
                       };

            frm_cash_option_select frm = new frm_cash_option_select(config);

            frm.ShowDialog(this);

            if (frm.id > 0 && frm.id <= action.Length)
            {
                action[frm.id - 1].Invoke();
            }
        }

        private void CustomerSeller_Click(object sender, EventArgs e)
        {
            // Opens the price type change, passing null args that BtnPriceType_Click does not
            // read.
            BtnPriceType_Click(sender, null);
        }

        private void ReadWeight_Click(object sender, EventArgs e)
        {
            // Forwards to the weight read with null args; that handler does not use them.
            BtnReadWeight_Click(sender, null);
        }

        private void BtnCustomerBarcode_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Forwards to the customer barcode handler with null args.
            btn_customer__barcode_Click(sender, null);
        }

        /// <summary>
        /// Designer dispose pattern: the components container is released only on an explicit
        /// dispose, not from a finalizer, and then the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Other names the partials use for members of this file; each forwards in one line.
        private void OnSellerSelect() => SetSellerFromInput();
        /// <summary>
        /// Whatever bool is passed, the call reinitialises the sale table through init_table_RMK.
        /// </summary>
        private void ReleaseDocSale(bool _value) => init_table_RMK();
        // End of the other names.
    }
}

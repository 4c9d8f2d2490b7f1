/*
 * Menu, grid and keyboard handlers of the retail sales form. Most menu actions follow one pattern:
 * check a permission through a new PersistentRetail, then, for documents tied to a delivery order,
 * call retail_order_delivery_editable. After that they clear txtInput, switch its mode with
 * makeEnterDataVariant and set the lblInfo prompt, so the next typed value is read as a card
 * number, article, barcode, price, discount or cash amount. scan_barcode adds an item picked in a
 * search dialog. For delivery-order documents it instead raises quantities on existing rows. Delay
 * and restore actions run behind a wait form and move the form to another document through
 * ResetCashDocId. The grid handlers colour rows and format quantities, and the one-line members at
 * the end give other entry points to the same methods.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraSplashScreen;
using SybeTo.Global;
using SybeTo.Global.Settings;
using SybeTo.Models.Errors;
using SybeTo.Models.PaymentSystems;
using SybeTo.Models.Retail;
using SybeTo.Models.SYS;
using SybeTo.Models.VCR;
using SybeTo.Persistents.Retail;
using SybeTo.Persistents.VCR;
using System;
using Color = System.Drawing.Color;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SybeTo.Forms
{
    public partial class frm_rmk : DevExpress.XtraEditors.XtraForm
    {
        #region Подпрограммы загрузки и отображения документов

        /// <summary>Сканирование штрихкода или воод реквизитов скиу и согласие добавить.
        /// Добавляет к документу найденый товар и перезагружает таблицу, если можно.
        /// </summary>
        private void scan_barcode()
        {
            // This stops here only when the document is linked to a delivery order and the user
            // lacks edit rights; the check shows its own error message.
            if (!retail_order_delivery_editable())
                return;

            // The search is limited to the current document's price type. The last argument is 0L,
            // meaning no parent item, unlike the child search below, which passes item.id.
            frm_item_search frm_search = new frm_item_search(ref signalR, null, null, false,
                Return_Doc().price_type_id, 0L);
            if (frm_search.ShowDialog() == DialogResult.OK)
            {
                long item_id = frm_search.id_;

                // Товар найден, осталось его добавить.
                PersistentRetail persistent = new PersistentRetail();
                // The item is loaded by id only to learn whether it has child variants.
                Item item = persistent.GetItemById(item_id, 0L);

                // An item with children is never added itself. A second search, limited to the
                // children of item.id, must return a choice; otherwise error 3054 is shown and
                // nothing is added.
                if (item.has_child)
                {
                    frm_item_search childForm = new frm_item_search(ref signalR, null, null, false,
                        0, item.id);
                    if (childForm.ShowDialog(this) != DialogResult.OK)
                    {
                        // The outer search form is not disposed on this path, because the method
                        // returns before the final Dispose.
                        XtraMessageBox.Show(new Error(3054, "").ToString());
                        return;
                    }
                    item_id = childForm.id_;
                }

                // Корректировка уже отгруженных документов Доставки
                if ((Return_Doc().doc_order_delivery_id > 0)
                    && Setting.cash_settings.OrderDeliveryQuantityControl)
                {
                    // строки в которых идёт реализация конкретного товара этого документа
                    StockOperation[] soprs =
                        Array.FindAll(
                            Monitor_group.DataSource as StockOperation[],
                            (StockOperation s) => s.item_id == item_id);
                    // If no grid row holds the item, a not-found form is shown, the search form is
                    // disposed and the document stays unchanged.
                    if (!ArrayOpr.NotNullAndHasLength(soprs))
                    {
                        new frm_item_not_found(KException.DvaFkjbvbecbacbVBcnvwecfrqcVqccqvnfxVvieviufyZ(107955842));
                        ((Component)frm_search).Dispose();
                        return;
                    }

                    // Количество в док.реализации
                    decimal qty_rmk = decimal.Zero;
                    // Количество в док.заказа
                    decimal qty_order = decimal.Zero;
                    // An item may be split over several rows, so both totals are summed across all
                    // of its rows before any limit is checked.
                    foreach (StockOperation opr in soprs)
                    {
                        qty_rmk += opr.quantity;
                        qty_order += opr.order_opr_quantity;
                    }

                    // Equal totals mean every ordered unit of this item is already in the
                    // realization, so the scan is refused.
                    if (qty_rmk == qty_order)
                    {
                        new frm_message(Languages.GetValue("Allerede alt varemængde udgives fra dokumentet"),
                            this);
                        ((Component)frm_search).Dispose();
                        return;
                    }

                    // The whole scan amount must fit in the remaining total. Example:
                    // ScanItemQuantityNums 2, qty_rmk 4 and qty_order 5 give 6 > 5, so the scan is
                    // refused even though 1 unit is still free.
                    if (
                        Setting.cash_settings.ScanItemQuantityNums + qty_rmk
                        > qty_order
                        )
                    {
                        new frm_message(Languages.GetValue("Scanning overfører mere end der er i dokumentet"),
                            this);
                        ((Component)frm_search).Dispose();
                        return;
                    }

                    // a. Не полный документ реализации, ещё есть эта позиция
                    foreach (StockOperation op in soprs)
                    {
                        // Rows that are already full are skipped. The first row that can take the
                        // whole scan amount gets all of it, and the method then reloads and
                        // returns.
                        if (op.quantity == op.order_opr_quantity)
                            continue;

                        // 20199131 : if op.quantity + item_quantity is less or equal of op.order_opr_quantity then add to op.quantity

                        if (op.quantity + Setting.cash_settings.ScanItemQuantityNums <= op.order_opr_quantity)
                        {
                            // The row is named by its uuid, and the scan amount is passed for that
                            // row alone.
                            UpdateStockOprQuantity(op.uuid, Setting.cash_settings.ScanItemQuantityNums);

                            // Обновить таблицу, чтобы данные были актуальны
                            ReloadRetailStockOpr(null);

                            ((Component)frm_search).Dispose();
                            return;
                        }
                    }

                    // b. Полный документ реализации
                    decimal scan_qty = Setting.cash_settings.ScanItemQuantityNums;
                    // No single row had room for the full amount, so it is spread over rows with
                    // free capacity in grid order. Example: scan 3, rows with 1 and 2 free: the
                    // first gets 1 (scan_qty 2), the second gets 2 (scan_qty 0), and the next row
                    // with free capacity stops the loop. The total check above guarantees that the
                    // free capacity covers the scan.
                    foreach (StockOperation opr in soprs)
                    {
                        decimal free_qty = opr.order_opr_quantity - opr.quantity;
                        if (free_qty > decimal.Zero)
                        {
                            // The break runs only when a later row still has room after the whole
                            // amount is placed.
                            if (scan_qty <= decimal.Zero)
                                break;

                            // This caps the last share at what is left to place, so no row goes
                            // past its ordered quantity.
                            if (scan_qty < free_qty)
                                free_qty = scan_qty;
                            UpdateStockOprQuantity(opr.uuid, free_qty);
                            scan_qty -= free_qty;
                        }
                    }

                    // Обновить таблицу, чтобы данные были актуальны
                    ReloadRetailStockOpr(null);

                    ((Component)frm_search).Dispose();
                    return;
                }

                // Documents without order quantity control take the ordinary add path, with a zero
                // quantity and an empty text argument passed to stockAddItem.
                stockAddItem(item_id, decimal.Zero, "");
            } // если найден
            ((Component)frm_search).Dispose();
        }

        /// <summary>
        /// Opening the popup runs the same action as clicking the item. The handler is called with
        /// null arguments and does not read them.
        /// </summary>
        private void mASMenu_PopupOpen(object sender, EventArgs e)
        {
            MenuCustomerCard_ItemClick(null, null);
        }

        /// <summary>
        /// Card entry checks the card-select permission first and delivery editability second; the
        /// card number itself is processed later, according to the input mode set here.
        /// </summary>
        private void MenuCustomerCard_ItemClick(
            object sender
            , ItemClickEventArgs e
        )
        {
            PersistentRetail persistent = new PersistentRetail();

            if (!persistent.CheckPermission(PersistentRetail.PermissionEnum.retail_customer_card_select))
            {
                new frm_message(new Error(persistent.ErrorNo, persistent.ErrorDescription), this);
                return;
            }

            if (!retail_order_delivery_editable())
                return;

            makeEnterDataVariant(EnteringDataType.CustomerCard);

            // Clearing the input makes the next keystrokes start a fresh card number instead of
            // appending to leftover text.
            this.txtInput.Text = "";
            this.lblInfo.Text =
                Languages.GetValue("Indtast: Kunde kort nummer") + "...";
            this.gridViewSale.Focus();
        }

        private void MenuCustomerCardById_ItemClick(
            object sender
            , ItemClickEventArgs e
        )
        {
            // Unlike card entry, entry by code runs no permission or delivery check.
            makeEnterDataVariant(EnteringDataType.Code);
            this.txtInput.Text = "";
            // Only this mode calls init_emiEdit_mask with length 6 and a regex mask type.
            init_emiEdit_mask(6, "Indtast kode cashier", MaskType.RegEx);

            this.lblInfo.Text =
                Languages.GetValue("Indtast: kode") + "...";
            this.gridViewSale.Focus();
        }

        /// <summary>
        /// This plain Click variant forwards to the ItemClick handler, so both kinds of control can
        /// open code entry.
        /// </summary>
        private void MenuCustomerCardById_Click(object sender, EventArgs e)
        {
            MenuCustomerCardById_ItemClick(null, null);
        }

        private void MenuArticul_ItemClick(
            object sender
            , ItemClickEventArgs e
        )
        {
            makeEnterDataVariant(EnteringDataType.Articul);
            this.txtInput.Text = "";
            this.lblInfo.Text =
                Languages.GetValue("Indtast: Varens nummer") + "...";
            this.gridViewSale.Focus();
        }

        private void MenuBarcode_ItemClick(
            object sender
            , ItemClickEventArgs e
        )
        {
            // Barcode mode is also the mode that Escape restores in StockOpr_KeyPress. It is the
            // only mode here that calls autoFillEmiEditFocus.
            makeEnterDataVariant(EnteringDataType.Barcode);
            this.txtInput.Text = "";
            this.lblInfo.Text =
                Languages.GetValue("Indtast: Stregkode") + "...";

            autoFillEmiEditFocus();
            this.gridViewSale.Focus();
        }

        private void mniSaveSaleDocumentMenu_PopupOpen(object sender, EventArgs e)
        {
            mniSaveSaleDocument_ItemClick(null, null);
        }

        private void mniSaveSaleDocument_ItemClick(
            object sender
            , ItemClickEventArgs e
        )
        {
            // An empty grid means there is nothing to delay, so the menu does nothing.
            if (this.gridViewSale.RowCount < 1)
                return;

            IOverlaySplashScreenHandle sh = null;
            PersistentRetail persistent = new PersistentRetail();
            try
            {
                sh = ShowWaitForm();
                // The current sale is delayed first. Only if that succeeds is a new sale created
                // and the form switched to it with ResetCashDocId.
                bool ok = persistent.DelaySale(Return_Doc().uuid);
                // ErrorNo is checked separately from ok. A false result with no error just leaves
                // the form on the current document, without a message.
                if (persistent.ErrorNo > 0)
                {
                    new frm_message(new Error(persistent.ErrorNo, persistent.ErrorDescription), this);
                    return;
                }

                if (ok)
                {
                    string token = persistent.CreateSale();
                    if (persistent.ErrorNo > 0)
                    {
                        new frm_message(new Error(persistent.ErrorNo, persistent.ErrorDescription), this);
                        return;
                    }

                    // A blank token leaves the form on the current document.
                    if (!string.IsNullOrWhiteSpace(token))
                    {
                        ResetCashDocId(token);
                    }
                }
            }
            finally
            {
                // The finally block hands the wait-form handle to ProcessById on every path,
                // including the early returns above and any exception.
                ProcessById(sh);
            }
        }

        /// <summary>
        /// Выбор в списке и возврат в редактирование отложенного документа
        /// </summary>
        private void restoreDelayedCheck_PopupOpen(
            object sender
            , EventArgs e
        )
        {
            restoreDelayedCheck_ItemClick(null, null);
        }

        /// <summary>
        /// The current document is only touched after a delayed cheque has been chosen; cancelling
        /// the list leaves everything as it was.
        /// </summary>
        private void restoreDelayedCheck_ItemClick(
            object sender
            , ItemClickEventArgs e
        )
        {
            PersistentRetail persistent = new PersistentRetail();

            if (!persistent.CheckPermission(PersistentRetail.PermissionEnum.doc_sale_status_restore_sale))
            {
                new frm_message(new Error(persistent.ErrorNo, persistent.ErrorDescription), this);
                return;
            }

            frm_delayed_cheque_list frm = new frm_delayed_cheque_list();
            if (frm.ShowDialog() != DialogResult.OK)
                return;

            IOverlaySplashScreenHandle sh = null;
            try
            {
                sh = ShowWaitForm();
                bool ok = false;
                // The ActAfterRestoring setting decides what happens to the current document
                // before the chosen one is opened. Cancel cancels it, and any other value delays
                // it.
                if (Setting.cash_settings.ActAfterRestoring == ActAfterRestoringEnum.Cancel)
                {
                    ok = persistent.CancelSale(Return_Doc().uuid);
                }
                else
                {
                    ok = persistent.DelaySale(Return_Doc().uuid);
                }

                if (persistent.ErrorNo > 0)
                {
                    new frm_message(new Error(persistent.ErrorNo, persistent.ErrorDescription), this);
                    return;
                }

                if (ok)
                {
                    // The form switches to the uuid chosen in the list only when cancelling or
                    // delaying the current document reported success.
                    ResetCashDocId(frm.uuid_);
                }
            }
            finally
            {
                ProcessById(sh);
            }
        }

        private void mniShowRetailSaleDocs_Popup(object sender, EventArgs e)
        {
            mniShowRetailSaleDocs_ItemClick(null, null);
        }

        private void mniShowRetailSaleDocs_ItemClick(
            object sender
            , ItemClickEventArgs e)
        {
            PersistentRetail persistent = new PersistentRetail();

            // Viewing closed sales needs its own permission; the list dialog's result is not used.
            if (!persistent.CheckPermission(PersistentRetail.PermissionEnum.doc_sales_status_select_closed))
            {
                new frm_message(new Error(persistent.ErrorNo, persistent.ErrorDescription), this);
                return;
            }

            frm_closed_cheque_list frm = new frm_closed_cheque_list("", false);
            frm.ShowDialog();
        }

        private void mniSetQty_ItemClick(
            object sender
            , ItemClickEventArgs e
        )
        {
            mniSetQuantity();
        }

        /// <summary>
        /// This opens PriceDiscount input mode, guarded by the stock_opr_price_discount permission,
        /// and needs at least one row in the grid.
        /// </summary>
        private void mniSetQuantity()
        {
            PersistentRetail persistent = new PersistentRetail();
            if (!persistent.CheckPermission(PersistentRetail.PermissionEnum.stock_opr_price_discount))
            {
                new frm_message(new Error(persistent.ErrorNo, persistent.ErrorDescription), this);
                return;
            }

            if (!retail_order_delivery_editable())
                return;

            if (this.gridViewSale.RowCount < 1)
                return;

            makeEnterDataVariant(EnteringDataType.PriceDiscount);
            this.txtInput.Text = "";
            // The mask is reset to none and EditValue is set to null, so no value from an earlier
            // mode stays in the box.
            init_emiEdit_mask(0, "", MaskType.None);
            this.txtInput.EditValue = null;
            this.lblInfo.Text =
                Languages.GetValue("Indtast: Pris ind eller rabatten") + "...";
            this.gridViewSale.Focus();
        }

        private void mniSetPercentDiscount_ItemClick(
            object sender
            , ItemClickEventArgs e
        )
        {
            mniSetPercentDiscount();
        }

        /// <summary>
        /// DocumentDiscountOperation forwards here. The steps are the same as for price entry, but
        /// with the percent-discount permission and mode.
        /// </summary>
        private void mniSetPercentDiscount()
        {
            PersistentRetail persistent = new PersistentRetail();
            if (!persistent.CheckPermission(PersistentRetail.PermissionEnum.stock_opr_percent_discount))
            {
                new frm_message(new Error(persistent.ErrorNo, persistent.ErrorDescription), this);
                return;
            }

            if (!retail_order_delivery_editable())
                return;

            if (this.gridViewSale.RowCount < 1)
                return;

            makeEnterDataVariant(EnteringDataType.PercentDiscount);
            this.txtInput.Text = "";
            init_emiEdit_mask(0, "", MaskType.None);
            this.txtInput.EditValue = null;
            this.lblInfo.Text =
                Languages.GetValue("Indtast: Rabatprocent") + "...";
            this.gridViewSale.Focus();
        }

        private void mniSetRowPercentDiscount_ItemClick(
            object sender
            , ItemClickEventArgs e
        )
        {
            mniSetRowDiscount();
        }

        /// <summary>
        /// RowDiscountOperation forwards here. Unlike the two methods above, it does not check the
        /// grid's row count.
        /// </summary>
        private void mniSetRowDiscount()
        {
            PersistentRetail persistent = new PersistentRetail();
            if (!persistent.CheckPermission(PersistentRetail.PermissionEnum.stock_opr_row_percent_discount))
            {
                new frm_message(new Error(persistent.ErrorNo, persistent.ErrorDescription), this);
                return;
            }

            if (!retail_order_delivery_editable())
                return;

            makeEnterDataVariant(EnteringDataType.RowPercentDiscount);
            this.txtInput.Text = "";
            init_emiEdit_mask(0, "", MaskType.None);
            this.txtInput.EditValue = null;
            this.lblInfo.Text =
                Languages.GetValue("Indtast: Rabatprocent (hvis)")
                + "...";
            this.gridViewSale.Focus();
        }

        private void mniSetFormIncome_ItemClick(
            object sender
            , ItemClickEventArgs e
        )
        {
            // Внесение денег в кассу.
            CashIncome();
        }

        private void mniSetFormOutcome_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Выдача денег из кассы.
            CashOutcome();
        }

        private void mniOpenCashBox_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenCashBox();
        }

        /// <summary>
        /// Cash income is not a document edit, so only the cash permission is checked, not delivery
        /// editability. The input takes up to 12 characters with no mask type.
        /// </summary>
        private void CashIncome()
        {
            PersistentRetail persistent = new PersistentRetail();
            if (!persistent.CheckPermission(PersistentRetail.PermissionEnum.cash_operation_income))
            {
                new frm_message(new Error(persistent.ErrorNo, persistent.ErrorDescription), this);
                return;
            }

            makeEnterDataVariant(EnteringDataType.CashIncome);
            this.txtInput.Text = "";
            init_emiEdit_mask(12, "", MaskType.None);
            this.lblInfo.Text =
                Languages.GetValue(KException.DvaFkjbvbecbacbVBcnvwecfrqcVqccqvnfxVvieviufyZ(142488)) + "...";
            this.gridViewSale.Focus();
        }

        /// <summary>
        /// This mirrors CashIncome with the outcome permission and mode.
        /// </summary>
        private void CashOutcome()
        {
            PersistentRetail persistent = new PersistentRetail();
            if (!persistent.CheckPermission(PersistentRetail.PermissionEnum.cash_operation_outcome))
            {
                new frm_message(new Error(persistent.ErrorNo, persistent.ErrorDescription), this);
                return;
            }

            makeEnterDataVariant(EnteringDataType.CashOutcome);
            this.txtInput.Text = "";
            init_emiEdit_mask(12, "", MaskType.None);
            this.lblInfo.Text =
                Languages.GetValue(KException.DvaFkjbvbecbacbVBcnvwecfrqcVqccqvnfxVvieviufyZ(142522)) + "...";
            this.gridViewSale.Focus();
        }

        /// <summary>
        /// The drawer is opened through PersistentRetail's POS printer call, with no permission
        /// check.
        /// </summary>
        private void OpenCashBox()
        {
            PersistentRetail persistent = new PersistentRetail();
            persistent.OpenCashBoxViaPosPrinter();
        }

        /// <summary>
        /// This picks which acquiring terminal to reset to factory settings. If both settings are
        /// enabled, the user chooses: id -1 means the first option and -2 the second, and a cancel
        /// or any other id returns. If only one is enabled, that one is used; if neither is,
        /// nothing happens.
        /// </summary>
        private void ResetEftPos()
        {
            bool vcrAcquiringIngenicoEnabled = Setting.device_management.VCRAcquiringIngenicoEnabled;
            bool vcrAcquiringPAXEnabled = Setting.device_management.VCRAcquiringPAXEnabled;
            PaymentSystemsEnum FinalPaymentSystem = PaymentSystemsEnum.Default;

            if (vcrAcquiringIngenicoEnabled && vcrAcquiringPAXEnabled)
            {
                List<DynamicAction> dt = new List<DynamicAction>();
                dt.Add(new DynamicAction()
                {
                    id = -1,
                    caption = KException.DvaFkjbvbecbacbVBcnvwecfrqcVqccqvnfxVvieviufyZ(-478974269)
                });
                dt.Add(new DynamicAction()
                {
                    id = -2,
                    caption = KException.DvaFkjbvbecbacbVBcnvwecfrqcVqccqvnfxVvieviufyZ(-1756016416)
                });

                frm_cash_option_select frm = new frm_cash_option_select(dt.ToArray());
                if (frm.ShowDialog(this) != DialogResult.OK)
                    return;
                if (frm.id == -1)
                    FinalPaymentSystem = PaymentSystemsEnum.Ingenico;
                else if (frm.id == -2)
                    FinalPaymentSystem = PaymentSystemsEnum.PAX;
                else return;
            }
            else if (vcrAcquiringIngenicoEnabled)
            {
                FinalPaymentSystem = PaymentSystemsEnum.Ingenico;
            }
            else if (vcrAcquiringPAXEnabled)
            {
                FinalPaymentSystem = PaymentSystemsEnum.PAX;
            }
            else return;

            // The wait form stays up while ResetToFactory runs on the thread pool. Reading
            // task.Result blocks until the reset finishes, and then the handle is passed to
            // ProcessById.
            IOverlaySplashScreenHandle sh = ShowWaitForm();
            VCRPersistent Persistent = new VCRPersistent();
            VCRPaymentSystemPaymentSystemId paymentSystemId = new VCRPaymentSystemPaymentSystemId()
            {
                payment_system_id = FinalPaymentSystem
            };
            Task<BaseResponseModel> task = Task.Run(() => Persistent.ResetToFactory(paymentSystemId));
            BaseResponseModel model = task.Result;
            ProcessById(sh);

            // Any error is shown only after the wait form has been handed off.
            if (Persistent.ErrorNo != 0)
            {
                new frm_message(new Error(Persistent.ErrorNo, Persistent.ErrorDescription), this);
                return;
            }
        }

        #endregion Подпрограммы загрузки и отображения документов

        #region Подпрограммы и функции обработки действий в форме

        /// <summary>
        /// This builds the cash-operation choices. Ids 1 to 3 are always offered, and id 4 only
        /// when a VCR device is active.
        /// </summary>
        private void sepMenu_PopupOpen(object sender, EventArgs e)
        {
            List<DynamicAction> dtm =
                new List<DynamicAction>() {
                        new DynamicAction()
                        {
                            id = 1,
                            caption = KException.DvaFkjbvbecbacbVBcnvwecfrqcVqccqvnfxVvieviufyZ(-1062653625)
                        },
                        new DynamicAction()
                        {
                            id = 2,
                            caption = KException.DvaFkjbvbecbacbVBcnvwecfrqcVqccqvnfxVvieviufyZ(-1867059208)
                        },
                        new DynamicAction()
                        {
                            id = 3,
                            caption = KException.DvaFkjbvbecbacbVBcnvwecfrqcVqccqvnfxVvieviufyZ(-2128354559)
                        }
                };
            if (Setting.device_management.IsVCRActive)
            {
                dtm.Add(
                    new DynamicAction()
                    {
                        id = 4,
                        caption = KException.DvaFkjbvbecbacbVBcnvwecfrqcVqccqvnfxVvieviufyZ(2107613996)
                    });
            }
            // The array order must match the ids: a choice maps to actions[id - 1]. For example,
            // id 2 runs CashOutcome, and id 4, which is offered only with an active VCR, runs
            // ResetEftPos.
            Action[] actions = new Action[]
            {
                this.CashIncome, this.CashOutcome, this.OpenCashBox, this.ResetEftPos
            };
            frm_cash_option_select frm = new frm_cash_option_select(dtm.ToArray());
            frm.ShowDialog(this);
            // A cancelled dialog or an id outside 1 to actions.Length runs nothing.
            if (frm.id > 0 && frm.id <= actions.Length)
            {
                actions[frm.id - 1]();
            }
        }

        /// <summary>
        /// Показ меню при щелчке по строке или пустой области грида.
        /// </summary>
        private void stockOperationGridView_PopupMenuShowing(
            object sender
            , PopupMenuShowingEventArgs e
        )
        {
            // Only clicks on a data row or the empty area get the custom menu; other hit areas
            // keep the grid's default behaviour.
            if ((e.HitInfo.HitTest == GridHitTest.Row)
                || (e.HitInfo.HitTest == GridHitTest.EmptyRow)
            )
            {
                // Setting Allow to false stops the grid's own menu. NmKO98Cq5N is shown at the
                // click point, converted from Monitor_group coordinates to screen coordinates.
                e.Allow = false;
                NmKO98Cq5N.ShowPopup(Monitor_group.PointToScreen(e.Point));
            }
        }

        /// <summary>
        /// Реакция на переход на другую строку.
        /// </summary>
        private void stockOperationGridView_FocusedRowChanged(
            object sender
            , DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e
        )
        {
            // The new row handle is passed on to refreshAfterSetFocus.
            refreshAfterSetFocus(e.FocusedRowHandle);
        }

        /// <summary>
        /// Функция раскраски строк при ошибке обработки строки.
        /// </summary>
        private void stockOperationGridView_RowStyle(
            object sender
            , DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e
        )
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            // Negative handles are skipped, because they are not data rows. A row is shaded pink
            // whenever its parent uuid cell shows any non-blank text.
            if (e.RowHandle >= 0)
                if (!String.IsNullOrWhiteSpace(view.GetRowCellDisplayText(e.RowHandle, column_parent_uuid)))
                {
                    e.Appearance.BackColor = Color.LightPink;
                    e.Appearance.BackColor2 = Color.Pink;
                    // HighPriority lets this pink fill win over the grid's other row appearances.
                    e.HighPriority = true;
                }
        }

        /// <summary>
        /// Выделение отрицательного количества.
        /// </summary>
        private void stockOperationGridView_RowCellStyle(
            object sender
            , DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e
        )
        {
            // The && means the cast to decimal is attempted only for the quantity column, so other
            // columns' values are never cast.
            if (
                e.Column.FieldName == colQuantity.FieldName
                && (Decimal)e.CellValue < 0
            )
            {
                e.Appearance.ForeColor = Color.Red;
                // A new bold font is built from the current family and size each time a negative
                // quantity cell is painted.
                e.Appearance.Font = new Font(
                    e.Appearance.Font.FontFamily
                    , e.Appearance.Font.Size
                    , FontStyle.Bold);
            }
        }

        /// <summary>
        /// Реакция на печать символа, если EdiText без фокуса.
        /// </summary>
        private void StockOpr_KeyPress(
            object sender
            , KeyPressEventArgs e
        )
        {
            // Escape clears the input and returns to barcode mode, which throws away any
            // half-typed value.
            if (e.KeyChar == (char)Keys.Escape)
            {
                this.txtInput.Text = "";
                makeEnterDataVariant(EnteringDataType.Barcode);
                return;
            }
            // Any other key moves focus to txtInput and replaces its text with that one character.
            // The caret is put at the end so that later keys append; typing 4 on the grid leaves
            // "4" in the box.
            this.txtInput.Focus();
            this.txtInput.Text = "";
            this.txtInput.Text += e.KeyChar.ToString();
            this.txtInput.SelectionStart = this.txtInput.Text.Length;
        }

        #endregion Подпрограммы и функции обработки действий в форме

        #region Подпрограммы и функции

        /// <summary>
        /// This handler is empty, so custom column data stays blank.
        /// </summary>
        private void StockOpr_CustomColumnData(object sender, CustomColumnDataEventArgs e)
        {
        }

        private void stockOprGridView_CustomColumnDisplayText(object sender,
            CustomColumnDisplayTextEventArgs e)
        {
            DevExpress.XtraGrid.Views.Base.ColumnView view = sender as DevExpress.XtraGrid.Views.Base.ColumnView;
            // Only the quantity column is reformatted. The format depends on the unit type read
            // from column_unit_id in the same list-source row.
            if (e.Column.FieldName == colQuantity.FieldName)
            {
                // int.MinValue marks a display request with no list-source row, and such requests
                // keep the default text.
                if (e.ListSourceRowIndex != int.MinValue)
                {
                    UnitType unitType =
                        (UnitType)view.GetListSourceRowCellValue(e.ListSourceRowIndex
                            , column_unit_id);
                    decimal qty = Convert.ToDecimal(e.Value);
                    switch (unitType)
                    {
                        case UnitType.non_pcs:
                            e.DisplayText = String.Format(
                                KException.DvaFkjbvbecbacbVBcnvwecfrqcVqccqvnfxVvieviufyZ(115393657)
                                , qty);
                            break;
                        case UnitType.pcs:
                            e.DisplayText = String.Format(
                                KException.DvaFkjbvbecbacbVBcnvwecfrqcVqccqvnfxVvieviufyZ(1435449587)
                                , qty);
                            break;
                        // Unit types other than the two handled keep the grid's default text.
                        default:
                            break;
                    }
                }
            }
        }

        private bool retail_order_delivery_editable()
        {
            PersistentRetail persistent = new PersistentRetail();
            // Documents with no delivery order (id 0 or less) are always editable here. A linked
            // document also needs the delivery-edit permission; without it an error is shown and
            // false is returned.
            if ((Return_Doc().doc_order_delivery_id > 0)
                && !persistent.CheckPermission(
                    PersistentRetail.PermissionEnum.retail_order_delivery_opr_edit)
            )
            {
                new frm_message(new Error(persistent.ErrorNo, persistent.ErrorDescription), this);
                return false;
            }

            return true;
        }

        private void timClock_Tick(object sender, EventArgs e)
        {
            // The clock line shows the current input language's three-letter code in upper case,
            // two spaces, and then the local date and time in the current culture's format.
            this.tiJr4nYHgT.Text =
                InputLanguage.CurrentInputLanguage.Culture.ThreeLetterISOLanguageName.ToUpper() + "  "
                + DateTime.Now.ToString();
        }

        private void hData_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape in the data box calls cancelEntering with true.
            if (e.KeyData == System.Windows.Forms.Keys.Escape)
            {
                cancelEntering(true);
            }
        }

        private void mniSetFont_ItemClick(object sender, ItemClickEventArgs e)
        {
            FontDialog d = new FontDialog();
            // The dialog starts from the current row font. Only Cancel is treated as a refusal;
            // any other result applies the chosen font.
            d.Font = this.gridViewSale.Appearance.Row.Font;

            if (d.ShowDialog() == DialogResult.Cancel)
                return;

            this.gridViewSale.Appearance.Row.Font = d.Font;
        }

        private async void timCountHelp_TimerAsync(object sender, EventArgs e)
        {
            // countTimeHelper runs on a pool thread and, through BeginInvoke, sends the clock
            // update back to the form's thread.
            await Task.Run(() => { countTimeHelper(); });
        }

        private void mniCountHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The menu item runs the timer handler directly, so the clock updates at once.
            timCountHelp_TimerAsync(sender, new EventArgs());
        }

        private void MenuEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Whenever MenuEdit's checked state changes, JMJwfv5AAK is enabled or disabled to
            // match btnReturn.
            JMJwfv5AAK.Enabled = btnReturn.Enabled;
        }
        #endregion Подпрограммы и функции

        // Other names the partials use for members of this file; each forwards in one line.
        private bool ValidateDoc() => retail_order_delivery_editable();
        private bool main_model_sale_document_isEditable() => retail_order_delivery_editable();
        private void gvRMK_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) => stockOperationGridView_FocusedRowChanged(sender, e);
        /// <summary>
        /// A null ItemClickEventArgs is passed; MenuCustomerCard_ItemClick does not read its
        /// arguments.
        /// </summary>
        private void btn_customer__barcode_Click(object sender, EventArgs e) => MenuCustomerCard_ItemClick(sender, null);
        private void DocumentDiscountOperation() => mniSetPercentDiscount();
        private void RowDiscountOperation() => mniSetRowDiscount();
        /// <summary>
        /// The item list operation goes through scan_barcode, including all of its delivery-order
        /// quantity rules.
        /// </summary>
        private void ItemListOperation() => scan_barcode();
        /// <summary>
        /// Starting a cash operation opens the same choice dialog as the sepMenu popup.
        /// </summary>
        private void StartCashOperation() => sepMenu_PopupOpen(this, EventArgs.Empty);

        /// <summary>Refreshes the clock line from a worker thread (the count-help timer).</summary>
        private void countTimeHelper() => BeginInvoke((Action)(() => timClock_Tick(this, EventArgs.Empty)));
        // End of the other names.
    }
}

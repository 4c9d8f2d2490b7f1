/*
 * Runs checkout for the current sale on this form. It first checks every active receipt line and
 * the sale total. When the VCR device is active, it asks the device to check the receipt before
 * any payment. It then updates a linked order delivery, marks the sale as being paid, and opens
 * the payment dialog. Every stage shares the operation_canceled flag and runs only while it is
 * false, so the first failure shows a message and stops the rest. The one PersistentRetail
 * instance goes through PayingSale, frm_payment and CreateSale in that order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using SybeTo.Global;
using SybeTo.Models;
using SybeTo.Models.VCR;
using SybeTo.Persistents.Retail;
using SybeTo.Persistents.VCR;
using SybeTo.Global.Settings;
using SybeTo.Models.DocOrderDeliverys;
using SybeTo.Models.Errors;
using SybeTo.Models.Retail;
using RefundInfo = SybeTo.Models.VCR.RefundInfo;

namespace SybeTo.Forms
{
    public partial class frm_rmk : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// _is_restoring_cheque only affects the order-delivery step: when true, the card refresh
        /// and the status change are skipped, and validation and payment still run.
        /// </summary>
        private async void btn_payment_Click(bool _is_restoring_cheque)
        {
            // Convert.ToDecimal parses the text with the current culture and throws on text that
            // is not a number. This amount is the one passed to frm_payment, separate from the
            // GetSaleTotal value checked below.
            decimal amount = Convert.ToDecimal(txt_sumtotal.Text);

            #region «¿Œ ¿ œ–Œ¬≈– »  œ–ŒƒŒ«  ¬ √≈ÕÂ–»–Œ¬¿Õ÷≈ —’Œƒ”

            #region • Œƒ€ ¿ﬂ œ–Œ¬≈– »  «¿ «Ã≈ÕÂ —◊≈“

            // The grid's DataSource is cast directly, so a source of another type throws here. A
            // null source stays null and ends in the "no positions" message at the end.
            StockOperation[] stock_operation_data = (StockOperation[])qrd_items.DataSource;
            // Shared abort flag for every stage below. Once set, later stages are skipped, but
            // messages already shown remain the only feedback.
            bool operation_canceled = false;
            PersistentRetail persistent_retail = new PersistentRetail();
            if (ArrayOpr.NotNullAndHasLength(stock_operation_data))
            {
                List<string> labels = new List<string>();
                foreach (StockOperation so in stock_operation_data)
                {
                    // Only lines without a storno flag and without a storno_uuid are validated;
                    // cancelled lines skip these checks. The order-delivery quantity check further
                    // down still applies to them.
                    if (!so.has_storno && string.IsNullOrWhiteSpace(so.storno_uuid))
                    {
                        // Every failing check below reports one message and breaks the loop, so
                        // only the first problem found is shown.
                        if (so.price < 0)
                        {
                            new frm_message(new Error(3008, string.Concat(so.item.name, " —“Œ»Ã Œ—“‹ ÕŒ—»“‹ œŒÀŒ∆»“≈À‹ÕŒ«Õ¿◊≈Õ»≈.")).description, this);
                            operation_canceled = true;
                            break;
                        }
                        if (so.quantity < 0)
                        {
                            new frm_message(new Error(3008, string.Concat(so.item.name, " —“Œ»Ã Œ—“‹ ÕŒ —»“‹ œŒÀŒ∆»“≈À‹ÕŒ«Õ¿◊≈Õ»≈.")).description, this);
                            operation_canceled = true;
                            break;
                        }
                        if (!string.IsNullOrWhiteSpace(so.label))
                        {
                            string _label = so.label.Trim();
                            // Labels are compared after Trim and with exact, case-sensitive
                            // matching. For example, "ABC " and "ABC" collide, but "abc" and "ABC"
                            // do not.
                            if (labels.Contains(_label))
                            {
                                new frm_message(new Error(3008, string.Concat(so.item.name, " “Œ¬¿– œ–»—”“—“¬”≈“ ¬ ◊≈ ≈. «¿”≈Õ“¿-“Œ¬¿ﬂ ¡∆ ‚ÒÚÂ˜‡ÂÚÒˇ ‰‚‡Ê‰˚ ËÎË ·ÓÎÂÂ. ”ÓÔËÛÈÚÂ ◊≈ “ Ë ÔÂÂÔ‚Â‰ËÚÂ œ–Œƒ¿∆” ‚ —◊≈“.")).description, this);
                                operation_canceled = true;
                                break;
                            }
                            labels.Add(_label);
                        }
                        // The icps checks apply only when the VCR is active. The value must be
                        // non-blank and exactly 17 characters after trimming.
                        if (Setting.device_management.IsVCRActive)
                        {
                            if (string.IsNullOrWhiteSpace(so.item.icps))
                            {
                                new frm_message(new Error(3008, string.Concat(so.item.name, " — ŒƒŒÃ œŒ  ›À≈ »◊≈— œŒ«»÷»ﬂ.")).description, this);
                                operation_canceled = true;
                                break;
                            }
                            if (so.item.icps.Trim().Length != 17)
                            {
                                new frm_message(new Error(3008, string.Concat(so.item.name, " — ŒƒŒÃ œŒ  ›À≈ »◊≈— œŒ«»÷»ﬂ, Œÿ»¡ ¿ Õ≈œ–¿¬»À‹ÕŒ√Œ ‘Œ–Ã¿“¿.")).description, this);
                                operation_canceled = true;
                                break;
                            }
                        }

                        // The stock check is skipped when CloseReceiptIfNotEnoughInStock is set,
                        // for returns, and for compound items. Because of short-circuiting,
                        // GetItemCurrentQuantity is only queried when all three allow it. Each
                        // line is compared with the item's current quantity on its own.
                        if (!Setting.cash_settings.CloseReceiptIfNotEnoughInStock && !Sale.is_return && !so.item.compound && so.quantity > persistent_retail.GetItemCurrentQuantity(so.item.id))
                        {
                            new frm_message(new Error(3008, string.Concat(so.item.name, " Õ≈ ƒŒ—“¿“Œ◊ÕŒ Œ—“¿Ã¿ ¬ Õ¿À»◊»».")).description, this);
                            operation_canceled = true;
                            break;
                        }
                    }
                    // Applies only to sales linked to an order delivery with quantity control on.
                    // For example, with order_opr_quantity 10, quantity 8 and an inaccuracy of 1,
                    // |10 - 8| = 2 > 1, so the sale is stopped. so.order fills the %BADROWCOUNT%
                    // placeholder.
                    if (Sale.doc_order_delivery_id > 0 && Setting.cash_settings.OrderDeliveryQuantityControl && Math.Abs(so.order_opr_quantity - so.quantity) > Setting.cash_settings.OrderDeliveryQuantityInaccuracy)
                    { //“ÓÎ¸ÍÓ ÔË Ò‚ˇÁÍÂ Í ”œ
                        new frm_message(Global.Languages.GetValue("Êåéàçòâí ëíêéçÄ ÑíÄÅàå â %BADROWCOUNT%-ÈÒÚÓÍÂ äéãàóÖëíÇé ïé")
                            .Replace("%BADROWCOUNT%", "" + so.order), this);
                        operation_canceled = true;
                        break;
                    }
                } //foreach по позици€м в списке предает

                // The total is checked only after every line passed. It is computed by
                // GetSaleTotal, not read from txt_sumtotal.
                if (!operation_canceled)
                {
                    //ѕровер€ем сумму
                    decimal sum_total = GetSaleTotal();
                    // A negative total is rejected, and so is one above 999,999,999,999. Zero is
                    // allowed.
                    if (sum_total < 0)
                    {
                        new frm_message("—‡ÏÏ‡ ÔÓ ≈—≈“”-◊≈À” ÏÂ Ì„‡ÚË‚Ì˚Ï!", this);
                        operation_canceled = true;
                    }
                    else if (sum_total > 999999999999)
                    {
                        new frm_message(new Error(3008, Global.Languages.GetValue("—”ÃÃ¿ Õ≈ ŒÕ∆≈ ¡€“№ Ã≈Õ‹ÿ≈ ◊≈Ã 999 999 999 999 !")).description, this);
                        operation_canceled = true;
                    }
                }

                // One handle is reused by the VCR splash and the later persisting splash; each is
                // closed before the next is opened.
                IOverlaySplashScreenHandle osh = null;

                #region Œœ–≈ƒ≈À»Ã «¿Õ ¿ƒŒ À» œ≈◊¿“¿“‹ œ–≈ƒ¬¿––»“≈À‹ÕŒ
                VCRPersistent vcr_persistent;
                dynamic vcr_result;
                // Defaults to sale validation and is switched to refund validation below for
                // returns.
                MethodsEnum vcr_method = MethodsEnum.Receipt_ValidateSale;
                if (!operation_canceled)
                {
                    if (Setting.device_management.IsVCRActive)
                    {
                        osh = GetWaitSplash();

                        // Builds the device receipt from the same active lines as the validation
                        // loop. Storno lines are left out, so the device sees only what will be
                        // paid.
                        List<ReceiptPosition> positions = new List<ReceiptPosition>();
                        foreach (StockOperation so in stock_operation_data)
                        {
                            if (!so.has_storno && string.IsNullOrWhiteSpace(so.storno_uuid))
                            {
                                ReceiptPosition position = new ReceiptPosition();
                                // The name has a fixed substring removed before TryRemove with 60.
                                // The code, group and type names go through TryRemove with their
                                // own limits (10, 60, 60).
                                position.name = so.item.name.Replace("(≈¬– ¿ÀŒ–»?ÕÕ€… »“Œ√)", "")?.TryRemove(60);
                                position.code = so.item.code.ToString()?.TryRemove(10);
                                position.unit_kkm_code = so.item.unit.kkm_code.ToString();
                                position.group_name = so.item.group.name?.TryRemove(60);
                                position.type_name = so.item.type_name?.TryRemove(60);
                                position.articul = so.item.articul;
                                position.unit_name = so.item.unit.name;
                                position.size_name = so.item.size?.name;
                                position.brand_name = so.item.brand?.name;
                                position.producer_name = so.item.producer?.name;
                                position.color_name = so.item.color?.name;
                                position.department_name = so.item.department?.name;
                                position.country_name = so.item.country?.name;
                                position.quantity = so.quantity_int;
                                position.icps = so.item.icps;
                                position.commission_inn = so.item.comission_tin;
                                position.package_code = so.item.package_code;
                                position.barcode = so.barcode;
                                position.label = so.label;
                                // -1 is the default VAT value. The item's integer VAT is sent only
                                // when firm_setting holds the given key with the given value.
                                position.vat_value = -1;
                                if (Setting.firm_setting.ContainsKey("‘ËÒ͇Î¸ÌÓÂ ÛÒÚÓÈÒÚ‚Ó") && Setting.firm_setting["‘ËÒ͇Î¸ÌÓÂ ÛÒÚÓÈÒÚ‚Ó"] == "‚‚Ó‰ ÕƒÀ")
                                {
                                    position.vat_value = so.item.vat.value_int;
                                }
                                // Barcode fallback order: the scanned line barcode, then the
                                // item's base_barcode, then the item code passed through TryRemove
                                // with 13.
                                if (string.IsNullOrWhiteSpace(position.barcode))
                                {
                                    if (string.IsNullOrWhiteSpace(so.item.base_barcode))
                                    {
                                        position.barcode = so.item.code.ToString()?.TryRemove(13);
                                    }
                                    else
                                    {
                                        position.barcode = so.item.base_barcode;
                                    }
                                }
                                // A non-negative discount_int sends the discount with amount2_int.
                                // A negative one sends only amount_int and leaves discount at its
                                // default.
                                if (so.discount_int >= 0)
                                {
                                    position.discount = so.discount_int;
                                    position.amount = so.amount2_int;
                                }
                                else
                                {
                                    position.amount = so.amount_int;
                                }

                                positions.Add(position);
                            }
                        }

                        if (Sale.is_return)
                        {
                            vcr_method = MethodsEnum.Receipt_ValidateRefund;
                        }

                        #region 'ÀÓÊÂÌËÂ' ◊Â͇ ‚ ›À≈ »◊≈— ‘ﬁ «¿ œ–Œ¬≈–ﬂ≈Ã◊ÚÓ
                        // vcr_result is dynamic because the refund and sale requests are different
                        // types. Both carry empty payments with ignore_payments set, since payment
                        // is not known yet at this point.
                        vcr_result = null;
                        if (Sale.is_return)
                        {
                            vcr_result = new ReceiptRefundValidate()
                            {
                                receipt = new ReceiptRefund()
                                {
                                    code = Sale.code,
                                    pos_id = DeviceManager.GetPosId().ToString(),
                                    session_code = Sale.session_code,
                                    cashier_name = Sale.cashier.name,
                                    seller_name = Sale.seller?.name,
                                    positions = positions.ToArray(),
                                    payments = new ReceiptPayment[] { }
                                },
                                ignore_payments = true
                            };

                            // Refund details of the original receipt are copied field by field,
                            // only when the sale holds refund_info. The receipt.refund_info member
                            // is resolved at runtime through dynamic.
                            if (Sale.refund_info != null)
                            {
                                vcr_result.receipt.refund_info = new RefundInfo()
                                {
                                    ReceiptNo = Sale.refund_info.ReceiptNo,
                                    DateTime = Sale.refund_info.DateTime,
                                    FiscalSign = Sale.refund_info.FiscalSign,
                                    TerminalID = Sale.refund_info.TerminalID,
                                    QRCodeURL = Sale.refund_info.QRCodeURL
                                };
                            }
                        }
                        else
                        {
                            vcr_result = new ReceiptValidate()
                            {
                                receipt = new Receipt()
                                {
                                    code = Sale.code,
                                    pos_id = DeviceManager.GetPosId().ToString(),
                                    session_code = Sale.session_code,
                                    cashier_name = Sale.cashier.name,
                                    seller_name = Sale.seller?.name,
                                    positions = positions.ToArray(),
                                    payments = new ReceiptPayment[] { }
                                },
                                ignore_payments = true
                            };
                        }
                        vcr_persistent = new VCRPersistent();
                        // Result status is read afterwards from ErrorNo and ErrorDescription on
                        // the same VCRPersistent instance.
                        await vcr_persistent.InvokeVcrMethod(vcr_result, vcr_method);
                        #endregion "'ÀÓÊÂÌËÂ' ◊Â͇ ‚ ›À≈ »◊≈— ‘ﬁ «¿ œ–Œ¬≈–ﬂ≈Ã◊ÚÓ"

                        CloseWaitSplash(osh);

                        // Any non-zero ErrorNo from the device cancels the sale with the device's
                        // own description.
                        if (vcr_persistent.ErrorNo != 0)
                        {
                            new frm_message(new Error(vcr_persistent.ErrorNo, vcr_persistent.ErrorDescription), this);
                            operation_canceled = true;
                        }
                        else
                        {
                            vcr_persistent = null;
                        }
                    }
                }
                #endregion "Œœ–≈ƒ≈À»Ã «¿Õ ¿ƒŒ À» œ≈◊¿“¿“‹ œ–≈ƒ¬¿––»“≈À‹ÕŒ"

                #region —Œ’–¿Õﬂ≈Ã —Õ¿◊¿À¿ œ–ŒƒŒÀ∆≈Õ»≈ œ–Œƒ¿∆» ¬—≈ ŒÃ¿Õƒ€, ¡€À¿ ¬€¬≈ƒ≈ÕÿƒŒ—‹ ¬Õ»Ã¿Õ»≈
                if (!operation_canceled)
                {
                    try
                    {
                        osh = GetWaitSplash();
                        // Order-delivery updates run only for a non-return sale linked to an
                        // order, and not when a cheque is being restored.
                        if (!_is_restoring_cheque && Sale.doc_order_delivery_id > 0 && !Sale.is_return)
                        {
                            // UpdateService receives _sale by reference; _sale is a ref property
                            // returning _SignalRClient.
                            UpdateService us = new UpdateService(ref _sale);

                            // The retail card is refreshed on the order only when the sale has a
                            // card. Failure is a non-blank us.error, a null result, or zero rows
                            // affected, and each case cancels.
                            if (Sale.retail_card_id > 0)
                            {
                                Update up = await us.RefreshDocOrderDeliveryRetailCard(Sale.doc_order_delivery_id, Sale.retail_card_id);
                                if (!string.IsNullOrWhiteSpace(us.error))
                                {
                                    new frm_message(us.error, this);
                                    qrd_items.HideLoadingPanel();
                                    operation_canceled = true;
                                }
                                else if (up == null)
                                {
                                    new frm_message("Œ¯Ë·Í‡ ÓÚ˜ÂÚ‡ Ó <ŒœœŒ“/È1>.", this);
                                    operation_canceled = true;
                                }
                                else if (up.row_affected <= 0)
                                {
                                    new frm_message("ÕÂ Û‰‡ÎÓÒ¸ ÓÚ‰‡Ú¸ ÔÓ„‡Ï̇¯ÍÛ ÓÚ ◊‡ÒÚËÌÓÈ ÒÍË‰ÍË.", this);
                                    operation_canceled = true;
                                }
                            }

                            if (!operation_canceled)
                            {
                                // Moves the linked order to Paying before the sale itself is
                                // marked as paying. It uses the same three failure checks as the
                                // card refresh.
                                DocOrderDelivery_StatusEnum order_delivery_status = DocOrderDelivery_StatusEnum.Paying;
                                Update order_delivery_status_update = await us.UpdateDocOrderDeliveryStatus(Sale.doc_order_delivery_id, order_delivery_status);
                                if (!string.IsNullOrWhiteSpace(us.error))
                                {
                                    new frm_message(us.error, this);
                                    qrd_items.HideLoadingPanel();
                                    operation_canceled = true;
                                }
                                else if (order_delivery_status_update == null)
                                {
                                    new frm_message("Œ¯Ë·Í‡ ÓÚ˜ÂÚ‡ Ó <ŒœœŒ“/1>.", this);
                                    operation_canceled = true;
                                }
                                else if (order_delivery_status_update.row_affected <= 0)
                                {
                                    new frm_message("ÕÂ Û‰‡ÎÓÒ¸ ÓÚ‰‡Ú¸ ÔÓ„‡Ï̇¯ÍÛ ÓÚ·ÎË‡ÚÓ‚‡ÌËˇ ÒÚ‡ÚÛÒ‡ ÔÓÎÛ˜ÂÌËˇ ÚÓ‚‡˚ ı‡ÌËÚÂÎÂÏ.", this);
                                    operation_canceled = true;
                                }
                                us = null;
                            }
                        }

                        // PayingSale is reached only after every earlier stage passed. Here an
                        // ErrorNo above zero counts as failure and is shown through
                        // XtraMessageBox.
                        if (!operation_canceled)
                        {
                            persistent_retail.PayingSale(Sale);
                            if (persistent_retail.ErrorNo > 0)
                            {
                                XtraMessageBox.Show(new Error(persistent_retail.ErrorNo, persistent_retail.ErrorDescription).ToString());
                                operation_canceled = true;
                            }
                        }
                    }
                    finally
                    {
                        // The finally closes the splash even when an update or PayingSale throws.
                        CloseWaitSplash(osh);
                    }
                }
                #endregion "—Œ’–¿Õﬂ≈Ã —Õ¿◊¿À¿ œ–ŒƒŒÀ∆≈Õ»≈ œ–Œƒ¿∆» ¬—≈ ŒÃ¿Õƒ€, ¡€À¿ ¬€¬≈ƒ≈ÕÿƒŒ—‹ ¬Õ»Ã¿Õ»≈"

                if (!operation_canceled)
                {
                    // The payment form receives persistent_retail and _sale by reference, plus the
                    // textbox amount and the grid lines. Only an OK result goes on to CreateSale.
                    frm_payment payment_form = new frm_payment(ref persistent_retail, ref _sale, amount, stock_operation_data, Sale);
                    if (payment_form.ShowDialog(this) == DialogResult.OK)
                    {
                        // The grid and the sale instance are cleared before CreateSale runs, so
                        // the form holds no sale afterwards whether or not CreateSale succeeds.
                        grd_rmk.DataSource = null;
                        SetSaleInstance(null);
                        IOverlaySplashScreenHandle overlay_handle = null;
                        try
                        {
                            overlay_handle = GetWaitSplash();
                            string create_sale_result = persistent_retail.CreateSale();
                            if (persistent_retail.ErrorNo > 0)
                            {
                                Error error = new Error(persistent_retail.ErrorNo, persistent_retail.ErrorDescription);
                                new frm_message(string.Format("Œ¯Ë·Í‡ ‚ÚÓÓ„Ó Í‡Ú‡:{0}", error), this);

                                // Error 3003 gets extra handling: it marks the completion receipt
                                // as printed, prints the sale receipt with true, and closes the
                                // form. Other errors are only reported.
                                if (persistent_retail.ErrorNo == 3003)
                                {
                                    IsCompletionCashReceipt_Printed = true;
                                    Print_SaleReceipt(true, null);
                                    Close();
                                }
                            }
                            else
                            {
                                // Print is called only when CreateSale returned non-blank text.
                                if (!string.IsNullOrWhiteSpace(create_sale_result))
                                    Print(create_sale_result);
                            }
                        }
                        finally
                        {
                            // Runs on success and on exceptions from CreateSale or printing, so
                            // the dialog is disposed and the overlay closed either way.
                            payment_form.Dispose();
                            CloseWaitSplash(overlay_handle);
                        }
                    }
                }
            }
            else
            {
                // Reached when the grid's array is null or, per its name, has no elements.
                new frm_message("Нет позиций для оплаты.", this);
            }
            #endregion "ŒƒÕ¿ﬂ œ–Œ¬≈– »  «¿ «ÃÕ≈Õ €… —◊≈“"
            #endregion "ÀŒ ¿À‹ÕÿÕ¿ﬂ œ–Œ¬≈– »  œ–ŒƒŒ«  ¬ √≈ÕÂ–»–Œ¬¿Õ÷≈ —’Œƒ”"
        }

        // Other names the partials use for members of this file; each forwards in one line.
        private ref SybeTo.Persistents.SignalRServer.SignalRClient _sale => ref _SignalRClient;
        // End of the other names.
    }
}

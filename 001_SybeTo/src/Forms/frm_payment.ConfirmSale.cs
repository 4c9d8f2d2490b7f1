/*
 * Confirms a sale or return from the payment form. It first checks that the payments add up and,
 * when the fiscal register is enabled, initialises it. It then settles any linked delivery order
 * on the server, applies the certificate and external promo steps, builds the receipt positions
 * and payments, sends the receipt to the register and finally closes the sale locally. The steps
 * run in a fixed order so that later failures can be undone: a receipt already sent to the
 * register is reversed by sending the opposite receipt type with the same model when a local save
 * fails. State is shared through ucHead.head, dc and the form's controls, and the OK button stays
 * disabled during the run so a second click cannot start another confirm.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Localization;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SybeTo.Global;
using SybeTo.Global.Settings;
using SybeTo.Models;
using SybeTo.Models.DocOrderDeliverys;
using SybeTo.Models.Errors;
using SybeTo.Models.ExternalPromo;
using SybeTo.Models.OrderDeliveryOperations;
using SybeTo.Models.Retail;
using SybeTo.Models.RetailCards;
using SybeTo.Models.VCR;
using SybeTo.Persistents.Retail;
using SybeTo.Persistents.VCR;
using System;
using RefundInfo = SybeTo.Models.VCR.RefundInfo;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SybeTo.Forms
{
    public partial class frm_payment : XtraForm
    {
        private async void repositoryItemButtonEdit1_Click(object sender, EventArgs e)
        {
            // The handler is async void, so a click while btnOk is disabled does nothing.
            // Disabling it right away keeps a second click from running the whole confirm again
            // while the awaits below are pending.
            if(btnOk.Enabled)
            {
                btnOk.Enabled = false;

                // The entered payments must equal PaymentAmount exactly; any difference, higher or
                // lower, stops the confirm here before anything is sent. Failure paths call
                // BtnOkReturn before returning.
                if (CalcSumPayment() != PaymentAmount)
                {
                    BtnOkReturn();
                    return;
                }

                // The register is initialised up front so that a device error stops the confirm
                // before any server or local data has been changed.
                if(Setting.device_management.IsVCRActive && chkIsVCREnabled.Checked)
                {
                    VCRPersistent vcrPersistent = new VCRPersistent();

                    await vcrPersistent.SendCommandAsync(null, MethodsEnum.Sys_Initialize);

                    if (vcrPersistent.ErrorNo != 0)
                    {
                        BtnOkReturn();
                        var msg = new frm_message(new Error(vcrPersistent.ErrorNo, vcrPersistent.ErrorDescription),this);
                        return;
                    }
                }

                // For a return, the amount in pNum6 may not exceed the cash balance from
                // GetCashBalance. For example, a balance of 500 with 600 entered gives error 3017,
                // and no further step runs.
                if (ucHead.head.is_return)
                {
                    var sum = new PersistentRetail().GetCashBalance();

                    if (pNum6.value_decimal > sum)
                    {
                        var msg = new frm_message(new Error(3017, ""), this);
                        BtnOkReturn();
                        return;
                    }
                }

                bool is_fiscal = false;
                
                try
                {
                    // The highest line order is taken before any server call, so every later
                    // failure and the finally block refer to the lines that existed when the
                    // confirm began.
                    idBefore = GetLastItemId();

                    // A linked delivery order is settled on the server before the receipt is
                    // built. Its is_fiscal flag, read from the first document GetByFilter returns,
                    // later decides whether a receipt is sent to the register at all; if no
                    // document comes back, is_fiscal stays false.
                    if (ucHead.head.doc_order_delivery_id > 0)
                    {
                        var persistentOrderDelivery = new PersistentOrderDelivery(ref apiClient);

                        var docs = await persistentOrderDelivery.GetByFilter("", ucHead.head.doc_order_delivery_id);

                        if(docs != null && docs.Length > 0)
                        {
                            is_fiscal = docs[0].is_fiscal;
                        }

                        if (ucHead.head.is_return)
                        {
                            // For a return, each receipt line becomes a return operation keyed by
                            // its order_opr_id and its quantity. Lines that carry a storno_uuid
                            // are left out.
                            List<OrderDeliveryOperation_SendToReturn> operations = new List<OrderDeliveryOperation_SendToReturn>();

                            foreach(StockOperation stock in dc.Items)
                            {
                                var item = new OrderDeliveryOperation_SendToReturn()
                                {
                                    document_id = ucHead.head.doc_order_delivery_id,
                                    quantity = stock.quantity,
                                    id = stock.order_opr_id
                                };

                                if(string.IsNullOrWhiteSpace(stock.storno_uuid))
                                    operations.Add(item);

                            }

                            var persOrderDelivery = new OrderDeliveryPersistent(ref apiClient);

                            var result = await persOrderDelivery.SendToReturn(operations.ToArray());

                            // Server results are checked in this order: an Error text first, then
                            // a null result, then zero rows affected. Each check has its own
                            // message, 3015 or 3016 here.
                            if (!string.IsNullOrWhiteSpace(persOrderDelivery.Error))
                            {
                                var msg = new frm_message(persOrderDelivery.Error, this);
                                dvPayments.HideLoadingPanel();
                                SetUnrestrictedItemsAfterError(idBefore);
                                BtnOkReturn();
                                return;
                            }

                            if(result == null)
                            {
                                var msg = new frm_message(Language._(3015), this);
                                SetUnrestrictedItemsAfterError(idBefore);
                                BtnOkReturn();
                                return;
                            }

                            if (result.row_affected <= 0)
                            {
                                var msg = new frm_message(Language._(3016), this);
                                SetUnrestrictedItemsAfterError(idBefore);
                                BtnOkReturn();
                                return;
                            }
                            
                        }
                        else
                        {
                            // With OrderDeliveryQuantityControl on, only the document status is
                            // set to Finished. Otherwise the full line data is sent with
                            // SetFinish.
                            if (Setting.cash_settings.OrderDeliveryQuantityControl)
                            {
                                var result = await persistentOrderDelivery.SetDocStatusFinished(ucHead.head.doc_order_delivery_id, DocOrderDelivery_StatusEnum.Finished);

                                // The same three checks follow the status change, using messages
                                // 3003 and 3004.
                                if (!string.IsNullOrWhiteSpace(persistentOrderDelivery.Error))
                                {
                                    var msg = new frm_message(persistentOrderDelivery.Error, this);
                                    dvPayments.HideLoadingPanel();
                                    SetUnrestrictedItemsAfterError(idBefore);
                                    BtnOkReturn();
                                    return;
                                }

                                if (result == null)
                                {
                                    var msg = new frm_message(Language._(3003), this);
                                    SetUnrestrictedItemsAfterError(idBefore);
                                    BtnOkReturn();
                                    return;
                                }

                                if (result.row_affected <= 0)
                                {
                                    var msg = new frm_message(Language._(3004), this);
                                    SetUnrestrictedItemsAfterError(idBefore);
                                    BtnOkReturn();
                                    return;
                                }
                            }
                            else
                            {
                                // The Finish operation carries only the document id here; its data
                                // array is filled from the lines below before SetFinish is called.
                                OrderDeliveryOperation_Finish operation = new OrderDeliveryOperation_Finish()
                                {
                                    document_id = ucHead.head.doc_order_delivery_id
                                };

                                List<OrderDeliveryOperation_Finish_Data> data = new List<OrderDeliveryOperation_Finish_Data>();

                                // Lines with has_storno but no storno_uuid are still sent, flagged
                                // deleted. Lines with a storno_uuid are skipped entirely.
                                foreach(StockOperation stock in dc.Items)
                                {
                                    var item = new OrderDeliveryOperation_Finish_Data()
                                    {
                                        item_id = stock.item.id,
                                        quantity = stock.quantity,
                                        price = stock.price,
                                        id = stock.order_opr_id,
                                        deleted = stock.has_storno
                                    };

                                    if (string.IsNullOrWhiteSpace(stock.storno_uuid))
                                        data.Add(item);
                                }

                                var persOrderDelivery = new OrderDeliveryPersistent(ref apiClient);

                                operation.data = data.ToArray();

                                var result = await persOrderDelivery.SetFinish(operation);

                                // SetFinish is checked the same way, with messages 3004 and 3016.
                                if (!string.IsNullOrWhiteSpace(persOrderDelivery.Error))
                                {
                                    var msg = new frm_message(persOrderDelivery.Error, this);
                                    dvPayments.HideLoadingPanel();
                                    BtnOkReturn();
                                    return;
                                }

                                if(result == null)
                                {
                                    var msg = new frm_message(Language._(3004), this);
                                    BtnOkReturn();
                                    return;
                                }

                                if (result.row_affected <= 0)
                                {
                                    var msg = new frm_message(Language._(3016), this);
                                    BtnOkReturn();
                                    return;
                                }
                            }
                        }
                    }

                    // A retail card whose promo program has type_id 1 triggers RetailCertificate,
                    // unless IS_CERTIFICATE_ADDING is set. A result of -1 stops the confirm; any
                    // other result sends the customer message with accrued set to true.
                    if (ucHead.head.retail_card_id > 0 && ucHead.head.retail_card_promo_program.type_id == 1 && !IS_CERTIFICATE_ADDING)
                    {
                        var mtp_certificate = await RetailCertificate();
                        if (mtp_certificate == -1)
                        {
                            BtnOkReturn();
                            return;
                        }
                        else
                        {
                            SendWhatsUpMessage(true);
                        }
                    }

                    // An external promo is booked only while satus is 0. After success satus is
                    // set to 1, so a later retry of the confirm on the same head skips this block
                    // instead of booking the operation twice.
                    if (ucHead.head.external_promo_data.promo_id != 0 && ucHead.head.external_promo_data.satus == 0)
                    {
                        var persExternalPromo = new ExternalPromoPersistence(ref dc, ref apiClient);

                        var points = 0M;

                        var amountWithoutDiscount = ucHead.head.amount_without_discount;

                        // The amount before discount must cover the paid amount plus the promo
                        // discount and promo points. Example: amount_without_discount 1000, amount
                        // 900, discount 50 and points 30 give 980, which is below 1000, so the 20
                        // left over is passed as extra points. With amount_without_discount 950,
                        // it is raised to 980 and the extra points stay 0.
                        if (amountWithoutDiscount < ucHead.head.amount + ucHead.head.external_promo_data.discount_amount + ucHead.head.external_promo_data.points)
                        {
                            amountWithoutDiscount = ucHead.head.amount + ucHead.head.external_promo_data.discount_amount + ucHead.head.external_promo_data.points;
                        }
                        else
                        {
                            points = amountWithoutDiscount - ucHead.head.amount - ucHead.head.external_promo_data.discount_amount - ucHead.head.external_promo_data.points;
                        }

                        if(points < 0)
                        {
                            ucHead.head.external_promo_data.points -= Math.Abs(points);
                            points = 0;
                        }

                        // Create receives the adjusted amount before discount, a fresh payment sum
                        // from CalcSumPayment, the existing promo points, the extra points
                        // computed above and the receipt code.
                        var result = await persExternalPromo.Create(ucHead.head.external_promo_data.promo_id,
                            ucHead.head.external_promo_data.opr_code, amountWithoutDiscount,
                            CalcSumPayment(), ucHead.head.external_promo_data.points, points, ucHead.head.code);

                        // On a promo or local close error, only btnOk is re-enabled before
                        // returning.
                        if (persExternalPromo.ErrorNo != 0)
                        {
                            var msg = new frm_message(new Error(persExternalPromo.ErrorNo, persExternalPromo.ErrorText), this);
                            btnOk.Enabled = true;
                            return;
                        }

                        // The id returned by the promo service is stored on the head before
                        // CloseExternalPromoOperation records the operation through dc.
                        ucHead.head.external_promo_data.opr_id = result.id;

                        dc.CloseExternalPromoOperation(ucHead.head);

                        if (dc.ErrorNo != 0)
                        {
                            var msg = new frm_message(new Error(dc.ErrorNo, dc.ErrorDescription), this);
                            btnOk.Enabled = true;
                            return;
                        }

                        ucHead.head.external_promo_data.satus = 1;

                    }

                    var items = new List<ReceiptPosition>();

                    // Only lines that are neither stornoed nor carry a storno_uuid become receipt
                    // positions, so cancelled lines never reach the register.
                    foreach (var item in dc.Items)
                    {
                        if (!item.has_storno && string.IsNullOrWhiteSpace(item.storno_uuid))
                        {
                            // " !" is stripped from the item name first. Names and group and type
                            // names pass through TryRemove with 60, and the code with 10.
                            ReceiptPosition position = new ReceiptPosition()
                            {
                                name = item.item.name.Replace(" !", "")?.TryRemove(60),
                                code = item.item.code.ToString()?.TryRemove(10),
                                unit_kkm_code = item.item.unit.kkm_code.ToString(),
                                group_name = item.item.group.name?.TryRemove(60),
                                type_name = item.item.type_name?.TryRemove(60),
                                articul = item.item.articul,
                                unit_name = item.item.unit.name,
                                size_name = item.item.size?.name,
                                brand_name = item.item.brand?.name,
                                producer_name = item.item.producer?.name,
                                color_name = item.item.color?.name,
                                department_name = item.item.department?.name,
                                country_name = item.item.country?.name,
                                quantity = item.quantity_int,
                                icps = item.item.icps,
                                commission_inn = item.item.comission_tin,
                                package_code = item.item.package_code,
                                barcode = item.barcode,
                                label = item.label,
                            };

                            // vat_value stays -1 unless the firm setting VAT_CALC is exactly
                            // "INCLUDE"; in that case the item's integer VAT value is sent.
                            position.vat_value = -1;
                            if (Setting.firm_setting.ContainsKey("VAT_CALC") && Setting.firm_setting["VAT_CALC"] == "INCLUDE")
                            {
                                position.vat_value = item.item.vat.value_int;
                            }

                            // A position's barcode is chosen in this order: the line's own
                            // barcode, then the item's base_barcode, then the item code passed
                            // through TryRemove with 13.
                            if (string.IsNullOrWhiteSpace(position.barcode))
                            {
                                if (string.IsNullOrWhiteSpace(item.item.base_barcode))
                                {
                                    position.barcode = item.item.code.ToString()?.TryRemove(13);
                                }
                                else
                                {
                                    position.barcode = item.item.base_barcode;
                                }
                            }

                            // A discount of zero or more sends both the discount and amount2_int.
                            // A negative discount_int sends only amount_int and no discount.
                            if (item.discount_int >= 0)
                            {
                                position.discount = item.discount_int;
                                position.amount = item.amount2_int;
                            }
                            else
                            {
                                position.amount = item.amount_int;
                            }

                            items.Add(position);
                        }
                    }

                    decimal sum_amount_cash = 0, sum_amount_cashless = 0;

                    var payments = new List<ReceiptPayment>();

                    // Cash rows are summed into a single Cash payment, while each cashless row
                    // becomes its own Terminal payment carrying its pay-system UUID from dc. Rows
                    // that are stornoed or carry a storno_uuid are skipped.
                    if (ucHead.payments != null)
                    {
                        foreach (DocPaymentTMP row in ucHead.payments)
                        {
                            if (!row.has_storno && string.IsNullOrWhiteSpace(row.storno_uuid))
                            {
                                if (row.type.is_cash)
                                {
                                    sum_amount_cash += row.value;
                                }
                                else
                                {
                                    sum_amount_cashless += row.value;
                                    // Values go to the register in minor units, so 150.75 becomes
                                    // 15075. The cast to long drops any fraction that Math.Round
                                    // leaves.
                                    payments.Add(new ReceiptPayment()
                                    {
                                        type = ReceiptPaymentType.Terminal,
                                        value = (long)Math.Round(row.value * 100, 2),
                                        payment_id = dc.GetDocPaySysUUIDByPayment(row.uuid)
                                    });
                                }
                            }
                        }
                    }

                    // The cash entry is added even when no cash was paid, with a value of 0, and
                    // it always comes after the terminal entries.
                    ReceiptPayment rcp = new ReceiptPayment()
                    {
                        type = ReceiptPaymentType.Cash,
                        value = (long)Math.Round(sum_amount_cash * 100, 2)
                    };

                    payments.Add(rcp);


                    MethodsEnum method;

                    // The method chosen here decides the reversal later: a failed local save after
                    // a Receipt_Sale sends Receipt_Refund, and the other way round.
                    if (ucHead.head.is_return)
                    {
                        method = MethodsEnum.Receipt_Refund;
                    }
                    else
                    {
                        method = MethodsEnum.Receipt_Sale;
                    }

                    VCRPersistent vcr = new VCRPersistent();

                    dynamic receiptModel = null;

                    bool isVcrActive = Setting.device_management.IsVCRActive && chkIsVCREnabled.Checked;

                    // For a delivery order document, the register is used only when the delivery
                    // document was not already fiscal, so an is_fiscal order gets no second fiscal
                    // receipt.
                    if (isVcrActive && ucHead.head.is_doc_order_delivery)
                        isVcrActive = !is_fiscal;

                    if (isVcrActive)
                    {
                        string mtpPhone = "";

                        // The customer's main phone from the retail card is formatted with
                        // PhoneUtils. When there is no card, customer or phone, or formatting
                        // gives a blank, an empty string is sent.
                        if(ucHead.head.retail_card != null && ucHead.head.retail_card.customer != null && !string.IsNullOrWhiteSpace(ucHead.head.retail_card.customer.main_phone))
                        {
                            var mtp = PhoneUtils.FormatPhoneNumber(ucHead.head.retail_card.customer.main_phone);
                            if (!string.IsNullOrWhiteSpace(mtp))
                            {
                                mtpPhone = mtp;
                            }
                        }

                        if (ucHead.head.is_return)
                        {
                            receiptModel = new ReceiptRefund()
                            {
                                code = ucHead.head.code,
                                pos_id = AppInfo.GetPOSNO().ToString(),
                                session_code = ucHead.head.session_code,
                                cashier_name = ucHead.head.cashier.name,
                                seller_name = ucHead.head.seller?.name,
                                positions = items.ToArray(),
                                payments = payments.ToArray(),
                                terminal_slip = ucHead.head.terminal_slip,
                                phone = mtpPhone,
                            };

                            // Details of the original receipt are attached to a refund only when
                            // the head carries refund_info.
                            if(ucHead.head.refund_info != null)
                            {
                                receiptModel.refund = new RefundInfo()
                                {
                                    ReceiptNo = ucHead.head.refund_info.ReceiptNo,
                                    DateTime = ucHead.head.refund_info.DateTime,
                                    FiscalSign = ucHead.head.refund_info.FiscalSign,
                                    TerminalID = ucHead.head.refund_info.TerminalID,
                                    QRCodeURL = ucHead.head.refund_info.QRCodeURL
                                };
                            }
                        }
                        else
                        {
                            receiptModel = new Receipt()
                            {
                                code = ucHead.head.code,
                                pos_id = AppInfo.GetPOSNO().ToString(),
                                session_code = ucHead.head.session_code,
                                cashier_name = ucHead.head.cashier.name,
                                seller_name = ucHead.head.seller?.name,
                                positions = items.ToArray(),
                                payments = payments.ToArray(),
                                terminal_slip = ucHead.head.terminal_slip,
                                phone = mtpPhone
                            };
                        }

                        // receiptModel is dynamic, so the refund and the sale receipt share this
                        // call and the later reversal calls.
                        var response = await vcr.SendCommandAsync(receiptModel, method);

                        if (vcr.ErrorNo != 0)
                        {
                            var msg = new frm_message(new Error(vcr.ErrorNo, vcr.ErrorDescription), this);
                            SetUnrestrictedItemsAfterError(idBefore);
                            BtnOkReturn();
                            return;
                        }

                        // A response without a result is treated as failure 3008 even when ErrorNo
                        // is 0.
                        if (response.result == null)
                        {
                            var msg = new frm_message(new Error(3008, "VCR•response=NULL"), this);
                            SetUnrestrictedItemsAfterError(idBefore);
                            BtnOkReturn();
                            return;
                        }

                        ReceiptInfo receiptInfo = null;
                        try
                        {
                            receiptInfo = JsonConvert.DeserializeObject<ReceiptInfo>(response.result.ToString());
                        }
                        catch
                        {
                            var msg = new frm_message(new Error(3008, "VCR•response.data=ERROR•"), this);
                        }

                        // The register receipt id is linked to the sale uuid. If that fails, the
                        // receipt is reversed by sending the same model with the opposite method;
                        // a second message appears only if the reversal itself fails.
                        dc.CreateVCRSale(receiptInfo?.id, ucHead.head.uuid);
                        if (dc.ErrorNo > 0)
                        {
                            var err = new Error(dc.ErrorNo, dc.ErrorDescription);
                            new frm_message("VCR•" + err, this);
                            await vcr.SendCommandAsync(receiptModel, ucHead.head.is_return ? MethodsEnum.Receipt_Sale : MethodsEnum.Receipt_Refund);
                            if (vcr.ErrorNo != 0)
                                new frm_message(new Error(vcr.ErrorNo, vcr.ErrorDescription), this);
                            SetUnrestrictedItemsAfterError(idBefore);
                            BtnOkReturn();
                            return;
                        }

                        // The QR code URL from the register is stored on the sale, with the same
                        // reversal on error.
                        dc.SetQrCodeUrlToDocSale(ucHead.head.uuid, receiptInfo?.QRCodeURL);
                        if (dc.ErrorNo > 0)
                        {
                            var err = new Error(dc.ErrorNo, dc.ErrorDescription);
                            new frm_message("VCR•" + err, this);
                            await vcr.SendCommandAsync(receiptModel, ucHead.head.is_return ? MethodsEnum.Receipt_Sale : MethodsEnum.Receipt_Refund);
                            if (vcr.ErrorNo != 0)
                                new frm_message(new Error(vcr.ErrorNo, vcr.ErrorDescription), this);
                            SetUnrestrictedItemsAfterError(idBefore);
                            BtnOkReturn();
                            return;
                        }

                    }

                    // CloseSale saves the sale locally as the last step. Its errors are read from
                    // dc.ErrorNo, not from the returned flag.
                    var success = dc.CloseSale(ucHead.head);

                    if (dc.ErrorNo > 0)
                    {
                        var msg = new frm_message(new Error(dc.ErrorNo, dc.ErrorDescription), this);

                        // When a receipt was sent to the register, it is reversed with the
                        // opposite method before returning. A reversal error shows its own
                        // message.
                        if (isVcrActive)
                        {
                            MethodsEnum method_;

                            if (ucHead.head.is_return)
                            {
                                method_ = MethodsEnum.Receipt_Sale;
                            }
                            else
                            {
                                method_ = MethodsEnum.Receipt_Refund;
                            }

                            await vcr.SendCommandAsync(receiptModel, method_);

                            if (vcr.ErrorNo != 0)
                            {
                                var msg_ = new frm_message(new Error(vcr.ErrorNo, vcr.ErrorDescription), this);
                                SetUnrestrictedItemsAfterError(idBefore);
                                BtnOkReturn();
                                return;
                            }
                        }

                        SetUnrestrictedItemsAfterError(idBefore);
                        BtnOkReturn();
                        return;
                    }

                    // dc prints the positions cheque only when no receipt went to the register.
                    // The form then closes with DialogResult.OK after CloseIsOK(true).
                    if (success)
                    {
                        bool printCheck = true;

                        if (isVcrActive)
                            printCheck = false;

                        if (printCheck)
                        {
                            dc.PrintPositionsCheque(ucHead.head.uuid, ucHead.head, dc.Items, (DocPaymentTMP[])dvPayments.DataSource);
                        }

                        this.DialogResult = DialogResult.OK;

                        CloseIsOK(true);

                        this.Close();
                    }
                }
                finally
                {
                    // This runs on every exit from the try, success or failure, with the line
                    // order taken before the run.
                    SetUnrestrictedItemsAfterError(idBefore);
                }
            }
        }

        // Other names the partials use for members of this file; each forwards in one line.
        /// <summary>The last receipt line before the confirm started (its order number).</summary>
        private long idBefore;
        /// <summary>
        /// Returns the highest order among stockOprTmps, or 0 when the list is null or empty. For
        /// orders 3, 7 and 5 it returns 7.
        /// </summary>
        private long GetLastItemId()
        {
            long last = 0;
            if (stockOprTmps != null)
                foreach (StockOperation stock in stockOprTmps)
                    if (stock.order > last)
                        last = stock.order;
            return last;
        }

        /// <summary>
        /// Nothing on this till holds receipt lines back while the payment is confirmed, so after a
        /// failure there are no lines after this one to release.
        /// </summary>
        private void SetUnrestrictedItemsAfterError(long last_item_id)
        {
        }

        /// <summary>
        /// The hub offers no messaging service, so the customer's message about the accrual goes to
        /// the trace log only (a plain stand-in).
        /// </summary>
        private void SendWhatsUpMessage(bool accrued)
        {
            // string.Format writes an empty sale code when docSale is null, and the message
            // reaches only the trace output.
            System.Diagnostics.Trace.WriteLine(string.Format("customer message: sale {0}, accrual {1}", docSale?.code, accrued));
        }
        // End of the other names.
    }
}

/*
 * Reverses (storno) the payment row focused in gridViewPayments. The flow checks permission, reads
 * the row's payment uuid and type id, and refuses payment modes other than 0 and the device
 * payment type set in device_management. For coupon payment types it first cancels the promo
 * operation remotely, then has documentPayment reverse the row and shows the returned back
 * reference. Two more click handlers forward to the same logic.
 */
using System;
using DevExpress.XtraEditors;
using SybeTo.Global.Settings;

namespace SybeTo.Forms
{
    public partial class frm_payment : XtraForm
    {
        /// <summary>
        /// Every failure path reports through frm_message and returns before StornoPayment, so a
        /// row is reversed only after all checks pass.
        /// </summary>
        private async void xtra_btnStorno_Click(object sender, EventArgs e)
        {
            // Permission is checked before the grid is read; a refusal reports documentPayment's
            // own ErrorNo and ErrorDescription.
            if (!documentPayment.CheckPermission(Persistents.Retail.PersistentRetail.PermissionEnum.doc_payment_row_storno))
            {
                new frm_message(new SybeTo.Models.Errors.Error(documentPayment.ErrorNo, documentPayment.ErrorDescription), this);
                return;
            }

            // With no focused uuid, or no type id below, the handler ends silently without any
            // message.
            if (gridViewPayments.GetFocusedRowCellValue(colPaymentUuid) != null)
            {
                int iRowHandle = gridViewPayments.FocusedRowHandle;
                if (gridViewPayments.GetRowCellValue(iRowHandle, colPaymentTypeId) != null)
                {
                    // This is an unboxing cast, so the cell must hold a boxed long or an
                    // InvalidCastException is thrown.
                    long iPaymentTypeId = (long)gridViewPayments.GetRowCellValue(iRowHandle, colPaymentTypeId);
                    string payment_uuid = gridViewPayments.GetFocusedRowCellValue(colPaymentUuid).ToString();
                    // The type stays Default unless a coupon cancellation affects at least one
                    // row.
                    SybeTo.Models.PaymentSystems.PaymentSystemsEnum payment_system_type = SybeTo.Models.PaymentSystems.PaymentSystemsEnum.Default; //Storno-nas hasznalt tipus, melyik paymentSystem hasznalva volt

                    // The uuid stays empty for non-coupon payments and is still passed to
                    // StornoPayment.
                    string promoOperationUuid = "";

                    //csak normal payment_mode lehet storno-zni
                    if (GetPaymentMode(iPaymentTypeId) != 0)
                    {
                        new frm_message(new SybeTo.Models.Errors.Error(3042, ""), this);
                        return;
                    }
                    else if (IsCouponPaymentType(iPaymentTypeId))
                    {
                        //get info
                        promoOperationUuid = documentPayment.GetPromoOperationUuid(payment_uuid);

                        //storno
                        var client = new PromoClients.PromoOperationClient(ref documentPayment, ref promoContext);
                        // The remote cancellation runs before the local storno, so a remote
                        // failure leaves the payment row untouched.
                        var payTrn = await client.CancelOperationAsync(promoOperationUuid);
                        if (!string.IsNullOrWhiteSpace(client.GetError()))
                        {
                            new frm_message(client.GetError(), this);

                            //rendbe rakni a database-t ha nem jol tortent a promo-operation storno
                            var resB = documentPayment.CancelPay_PromoBonus(promoOperationUuid);
                            // After a failed remote cancel, CancelPay_PromoBonus has already tried
                            // to repair local data; its error takes precedence over the
                            // restored-payment notice.
                            if (documentPayment.ErrorNo > 0)
                            {
                                new frm_message(new SybeTo.Models.Errors.Error(documentPayment.ErrorNo, documentPayment.ErrorDescription), this);
                                return;
                            }
                            else if (resB)
                            {
                                new frm_message(Camera1.Properties.Resources.payment_restored_after_backoff_payment(), this);
                            }

                            // The method returns whether or not the repair succeeded, so
                            // StornoPayment is never reached after a remote failure.
                            return;
                        }

                        // If zero rows were affected, the storno still proceeds with Default and
                        // the promo uuid.
                        if (payTrn.row_affected > 0)
                        {
                            //kupon-prom
                            payment_system_type = SybeTo.Models.PaymentSystems.PaymentSystemsEnum.Bonus;
                        }

                        client = null;
                    }
                    else if (Setting.device_management.IsArcus2Active && Setting.device_management.Arcus2PaymentTypeId == iPaymentTypeId)
                    { //arcus2 payment tipussal nem lehet elindítani a storno-zást..
                        new frm_message(new SybeTo.Models.Errors.Error(3048, ""), this);
                        return;
                    }

                    // ErrorNo is checked before the returned reference, so an error wins even if a
                    // reference came back.
                    string back_reference_number = documentPayment.StornoPayment(payment_uuid, payment_system_type, promoOperationUuid);
                    if (documentPayment.ErrorNo > 0)
                    {
                        new frm_message(new SybeTo.Models.Errors.Error(documentPayment.ErrorNo, documentPayment.ErrorDescription), this);
                    }
                    else if (!String.IsNullOrWhiteSpace(back_reference_number))
                    {
                        // A blank reference with no error completes the storno without any note.
                        PrintStornoNote(back_reference_number);
                    }
                }
            }
        }

        // Other names the partials use for members of this file; each forwards in one line.
        private void btnRemove_Click(object sender, EventArgs e) => xtra_btnStorno_Click(sender, e);
        /// <summary>
        /// Both aliases pass sender and e through unchanged.
        /// </summary>
        private void _BtnDeleteRow_Click(object sender, EventArgs e) => xtra_btnStorno_Click(sender, e);

        /// <summary>The till has no storno slip layout, so the terminal's back reference is shown to the cashier.</summary>
        private void PrintStornoNote(string back_reference_number)
        {
            // The reference string itself is the whole message text.
            new frm_message(back_reference_number, this);
        }
        // End of the other names.
    }
}

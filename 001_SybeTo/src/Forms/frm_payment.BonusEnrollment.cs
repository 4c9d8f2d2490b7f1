/*
 * Records a bonus accrual for the active sale's loyalty card, shows the sale's payments in the
 * grid, and cancels a payment-system operation. The accrual is created through the promo bonus
 * API, saved in the local database, confirmed remotely and then marked as performed or not
 * performed locally; the card balance is read again at the end. ShowPayments binds the payment
 * array to the grid and sets the paid totals, the button states, the focused row and the customer
 * display from it. RefreshPayments must query the payments before showing them, and
 * RetailCertificate raises IS_CERTIFICATE_ADDING for as long as the accrual runs.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using SybeTo.Models;
using SybeTo.Models.Promo;
using SybeTo.Models.Retail;
using SybeTo.Models.VCR;
using SybeTo.Persistents;
using SybeTo.Persistents.VCR;
using Newtonsoft.Json;
using SybeTo.Models.WelvobexHubClient;
using SybeTo.Models.PaymentSystems;
using SybeTo.Models.Errors;
#region Полифинс using

#endregion





namespace SybeTo.Forms
{
    public partial class frm_payment : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Returns 1 only when the remote confirm succeeded and the local row was marked performed.
        /// It returns 0 when there is nothing to accrue, when the accrual was kept only locally, or
        /// when it was rolled back locally after a failed confirm. It returns -1 whenever a local
        /// database step fails, after showing a message.
        /// </summary>
        private async Task<sbyte> promo_net_bonus_enrollment()
        {
            // The API object is built over the form's own persistentRetail and apiClient, and its
            // GetErrorMessage is read after each remote call below.
            PromoBonuses.PromoBonusApi promoBonusPersistens = new PromoBonuses.PromoBonusApi(ref persistentRetail, ref apiClient);

            decimal paymentAmount = GetOneTimeEnrollmentAmount();

            // Zero or negative amounts stop here, before any remote or local write.
            if (paymentAmount <= 0)
            {
                _ = new Error(3027);
                return 0;
            }

            // getActiveDocSale is called again for each field, so the active sale must not change
            // while the models are built.
            PromoBonusCreateEnrollment modelBonus = new PromoBonusCreateEnrollment
            {
                document_uuid = getActiveDocSale().uuid,
                card_id = getActiveDocSale().retail_card_id,
                promo_id = getActiveDocSale().retail_card_promo_program.id,
                amount = paymentAmount,
                is_return = getActiveDocSale().is_return
            };

            // The local copy takes its values from the remote model, so both models describe the
            // same accrual.
            PromoBonusCreateEnrollment_Local modelBonusLocal = new PromoBonusCreateEnrollment_Local
            {
                document_uuid = modelBonus.document_uuid,
                card_id = modelBonus.card_id,
                promo_id = modelBonus.promo_id,
                amount = modelBonus.amount,
                is_return = getActiveDocSale().is_return
            };


            Insert_uuid insert_uuid = await promoBonusPersistens.CreateEnrollment(modelBonus);

            // When the remote create reports an error, the accrual is still saved locally, with no
            // API uuid, and the method returns 0.
            if (!string.IsNullOrWhiteSpace(promoBonusPersistens.GetErrorMessage()))
            {
                bool status0 = persistentRetail.CreateEnrollment_PromoBonus(modelBonusLocal);

                // ErrorNo is checked before the returned flag, so a database error code is shown
                // rather than the generic message.
                if (persistentRetail.ErrorNo > 0)
                {
                    new frm_message(new Error(persistentRetail.ErrorNo, persistentRetail.ErrorDescription), this);
                    return -1;
                }

                if (!status0)
                {
                    new frm_message("Помилка запису даних в базу.", this);
                    return -1;
                }

                return 0;
            }

            // A remote create that gives back no uuid is handled like a failed create: the accrual
            // is saved locally only.
            if (string.IsNullOrWhiteSpace(insert_uuid.new_uuid))
            {
                bool status0 = persistentRetail.CreateEnrollment_PromoBonus(modelBonusLocal);

                if (persistentRetail.ErrorNo > 0)
                {
                    new frm_message(new Error(persistentRetail.ErrorNo, persistentRetail.ErrorDescription), this);
                    return -1;
                }

                if (!status0)
                {
                    new frm_message("Помилка запису даних в базу.", this);
                    return -1;
                }

                return 0;
            }

            // The API uuid is stored with the local row before the confirm, because the later
            // not-performed and performed updates find the row by this uuid.
            modelBonusLocal._api_bonus_opr_uuid = insert_uuid.new_uuid;
            bool status = persistentRetail.CreateEnrollment_PromoBonus(modelBonusLocal);

            if (persistentRetail.ErrorNo > 0)
            {
                new frm_message(new Error(persistentRetail.ErrorNo, persistentRetail.ErrorDescription), this);
                return -1;
            }

            if (!status)
            {
                new frm_message("Помилка запису даних в базу.", this);
                return -1;
            }

            PromoBonusPerformEnrollment confirm = new PromoBonusPerformEnrollment
            {
                uuid = insert_uuid.new_uuid
            };

            Update update = await promoBonusPersistens.PerformEnrollment(confirm);

            // If the confirm fails, the local row is marked not performed and the method returns
            // 0, not -1.
            if (!string.IsNullOrWhiteSpace(promoBonusPersistens.GetErrorMessage()))
            {
                var result = persistentRetail.NotPerformedEnrollment_PromoBonus(insert_uuid.new_uuid);

                if (persistentRetail.ErrorNo > 0)
                {
                    new frm_message(new Error(persistentRetail.ErrorNo, persistentRetail.ErrorDescription), this);
                    return -1;
                }

                if (!result)
                {
                    new frm_message("Помилка відкату даних у базі.", this);
                    return -1;
                }

                return 0;
            }

            if (update == null)
            {
                bool result = persistentRetail.NotPerformedEnrollment_PromoBonus(insert_uuid.new_uuid);

                if (persistentRetail.ErrorNo > 0)
                {
                    new frm_message(new Error(persistentRetail.ErrorNo, persistentRetail.ErrorDescription), this);
                    return -1;
                }

                if (!result)
                {
                    new frm_message("Помилка відкату даних у базі.", this);
                    return -1;
                }

                return 0;
            }

            // A confirm that affected no rows counts as failed, just like a null reply.
            if (update.row_affected <= 0)
            {
                bool result = persistentRetail.NotPerformedEnrollment_PromoBonus(insert_uuid.new_uuid);

                if (persistentRetail.ErrorNo > 0)
                {
                    new frm_message(new Error(persistentRetail.ErrorNo, persistentRetail.ErrorDescription), this);
                    return -1;
                }

                if (!result)
                {
                    new frm_message("Помилка відкату даних у базі.", this);
                    return -1;
                }

                return 0;
            }

            // The local row is marked performed only after the remote confirm affected at least
            // one row.
            bool is_ok = persistentRetail.PerformEnrollment_PromoBonus(insert_uuid.new_uuid);

            if (persistentRetail.ErrorNo > 0)
            {
                new frm_message(new Error(persistentRetail.ErrorNo, persistentRetail.ErrorDescription), this);
                return -1;
            }

            if (!is_ok)
            {
                new frm_message("Помилка запису даних в базу.", this);
                return -1;
            }

            //поновлення залишку балів бонусної програми

            PromoBonusesRemainder bonuses_remainder = await promoBonusPersistens.GetBalance(getActiveDocSale().retail_card_id, getActiveDocSale().retail_card_promo_program.id);

            // The balance is updated only when the call reports no error and returns a value;
            // otherwise promo_new_balance keeps its old value, and the method still returns 1.
            if (string.IsNullOrWhiteSpace(promoBonusPersistens.GetErrorMessage()))
            {
                if (bonuses_remainder != null)
                {
                    getActiveDocSale().promo_new_balance = bonuses_remainder.value;
                }
            }

            return 1;
        }

        private void ShowPayments(DocPaymentTMP[] cloneOfPayments, string focusedCode)
        {
            // EndUpdate sits in finally so that the grid is released even if the assignment
            // throws.
            gridControlDocPayment.BeginUpdate();
            try
            {
                gridControlDocPayment.DataSource = cloneOfPayments;
            }
            finally
            {
                gridControlDocPayment.EndUpdate();
            }

            // Storno, up and down have a row to act on only when the grid has rows.
            btnStorno.Enabled = btnUp.Enabled = btnDown.Enabled = gridViewPayments.RowCount > 0;

            if (!string.IsNullOrWhiteSpace(focusedCode))
            {
                // The uuid is upper-cased before the lookup. If no row matches, the handle
                // returned by LocateByValue is used as it is.
                gridViewPayments.FocusedRowHandle = gridViewPayments.LocateByValue(colPaymentUuid.FieldName, focusedCode.ToUpper());
                gridViewPayments.ClearSelection();
                gridViewPayments.SelectRow(gridViewPayments.FocusedRowHandle);
            }

            decimal paymentsSum = 0.00m;

            // Types are filled in before summing. For example, values 100.00 and 50.50 give 150.50
            // for qQMBqDhum4.
            if (cloneOfPayments.NotNullAndHasLength())
            {
                PreparePayments(cloneOfPayments);
                Array.ForEach(cloneOfPayments, d => paymentsSum += d.value);
            }

            qQMBqDhum4(paymentsSum);

            txtReceivedCash.Value = GetPaidAmount();
            lblPaid.Text = GetPaidAmount().ToString("C");

            // If the amount is 200 and 150.50 is paid, Pay is enabled and OK is not. If exactly
            // 200 is paid, Pay is disabled and OK is enabled. Overpaying enables both.
            btnPay.Enabled = GetPaidAmount() != PaymentAmount;
            btnOk.Enabled = GetPaidAmount() >= PaymentAmount;

            if (btnPay.Enabled)
            {
                spinPaymentValue.Focus();
                this.ActiveControl = spinPaymentValue;
            }

            spinPaymentValue.Text = "";

            string docTypeName = gridViewPayments.GetFocusedRowCellDisplayText(vRDuiaZtdy);
            // With no focused row the cell value is null, and ?? turns it into 0.00.
            decimal paymentAmountCash = (decimal)(gridViewPayments.GetFocusedRowCellValue(nMou5NDEEs) ?? 0.00m);

            // The customer display shows the focused payment only when a uuid was given; otherwise
            // it gets an empty name and zero.
            if (!string.IsNullOrWhiteSpace(focusedCode))
            {
                SendDataToCustomerDisplay(docTypeName, paymentAmountCash);
            }
            else
            {
                SendDataToCustomerDisplay("", 0.00m);
            }
        }

        private async Task<bool> payment_system_cancel(string _pay_response_uuid)
        {
            // Earlier error info is cleared so that a failure below reports only its own code.
            this.ClearErrorInfo();

            PaymentSystem_Cancel model = new PaymentSystem_Cancel
            {
                id = _pay_response_uuid,
                operating_cash_id = SybeTo.Global.Branch.GetPOSRef()
            };

            TcpApiRequest model_ = new TcpApiRequest
            {
                controller = ApiController.PaymentSystems,
                method = string.Format("{0}", PaymentSystems_Method.Cancel),
                model = model
            };

            TCPResult resp = await apiClient.ApiRequest(model_);

            // A failed request sets code 5001 with the reply text and returns before any parsing.
            if (!resp.ok)
            {
                this.ErrorNo = 5001;
                this.ErrorDescription = resp.result.ToString();
                return false;
            }

            PaymentSystem_Response payment_system = null;
            try
            {
                // A reply that cannot be parsed returns false without setting an error code.
                payment_system = JsonConvert.DeserializeObject<PaymentSystem_Response>(resp.result.ToString());
            }
            catch (Exception)
            {
                return false;
            }

            if (payment_system == null)
            {
                // Такого быть не должно. В случае ошибки падает exception и мы покидаем метод.
                return false;
            }

            // Any status other than Canceled locks payments and sets 3042, so the caller gets
            // false with that code.
            if (payment_system.status != PaymentSystem_Status.Canceled)
            {
                this.SetPaymentLock(true);

                this.ErrorNo = 3042;
                return false;
            }

            if (payment_system.status == PaymentSystem_Status.Canceled)
            {
                // A confirmed cancel releases the payment lock before returning true.
                this.SetPaymentLock(false);
            }

            return true;
        }

        // Other names the partials use for members of this file; each forwards in one line.
        /// <summary>Reads the sale's payments again and shows them, focusing the one with this uuid.</summary>
        private void RefreshPayments(string focusedCode)
        {
            // QueryDocPayment must run first, because it fills the docPaymentTMPs array that is
            // shown next.
            QueryDocPayment();
            ShowPayments(docPaymentTMPs, focusedCode);
        }
        /// <summary>
        /// Only the payment list is shown again, with the given payment focused.
        /// </summary>
        private void printDoc(string payment_uuid) => RefreshPayments(payment_uuid);

        /// <summary>Every payment shown has a payment type, so the sums by type can read it.</summary>
        private void PreparePayments(DocPaymentTMP[] payments)
        {
            // Null types are replaced in place, so the shown array itself is changed.
            foreach (DocPaymentTMP payment in payments)
                if (payment.type == null)
                    payment.type = new PaymentType();
        }

        /// <summary>True while the card's bonus accrual for this sale is being added.</summary>
        private bool IS_CERTIFICATE_ADDING;

        /// <summary>Adds the card's bonus accrual for the sale (1 done, 0 nothing or kept locally, -1 a local step failed).</summary>
        private async Task<sbyte> RetailCertificate()
        {
            // The flag is set before the await and cleared in finally, so it drops even if the
            // accrual throws, and other code can read it while the await is pending.
            IS_CERTIFICATE_ADDING = true;
            try
            {
                return await promo_net_bonus_enrollment();
            }
            finally
            {
                IS_CERTIFICATE_ADDING = false;
            }
        }
        // End of the other names.
    }
}

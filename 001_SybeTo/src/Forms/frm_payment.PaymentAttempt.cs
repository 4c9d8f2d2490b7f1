/*
 * Takes a payment of the chosen type for the current document on this payment form. GoPayment is
 * the entry point: under a payment lock it checks cash-drawer balance on returns, fiscal-device
 * and change rules, and earlier non-cash payments. It then sends the amount to one of three paths:
 * a payment system, the promo-bonus flow in BankOperationsPromoBonus, or the ordinary RunPayment.
 * The bonus flow creates an operation on the bonus service, mirrors it in a local row and then
 * confirms both, cancelling the local row if a later step fails. SetDeliveryStatus separately
 * pushes a delivery order's status to the delivery service.
 */
using DevExpress.XtraSplashScreen;
using SybeTo.Global.Settings;
using SybeTo.Models;
using SybeTo.Models.DocOrderDeliverys;
using SybeTo.Models.Errors;
using SybeTo.Models.PaymentSystems;
using SybeTo.Models.Promo;
using SybeTo.Models.Retail;
using SybeTo.Persistents.Retail;
using System;
using SybeTo.Api;
using PromoBonuses;
using System.Linq;
using System.Threading.Tasks;

namespace SybeTo.Forms
{
    public partial class frm_payment : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Returns true only when the bonus withdrawal is created, confirmed on the service and
        /// finalised locally. Each failure shows a message and returns false. The service
        /// operation's UUID links every later step.
        /// </summary>
        private async Task<bool> BankOperationsPromoBonus(SybeTo.Models.Retail.PaymentType payment_type)
        {
            // A limit of zero or less means no per-card cap is applied. With a limit of 500, a
            // payment of 600 is refused and 500 is shown in the error.
            decimal max_card_can_pay = CheckCardMaxPayment();
            if (max_card_can_pay > 0 && spinPaymentValue.Value > max_card_can_pay)
            {
                new frm_message(new Error(3025, max_card_can_pay.ToString()), this);

                return false;
            }

            PromoBonusApi promoBonusApi = new PromoBonusApi(ref persistentRetail, ref apiConnection);

            // Asks the bonus service how much the card can pay under the document's promo program.
            // The API object reports failures through ErrorMessage() rather than by throwing, so
            // that is checked after each call.
            PromoBonusesRemainder cardCanPay = await promoBonusApi.CheckCardCanPayByPromoBonus(CurrentDocument().retail_card_id, CurrentDocument().retail_card_promo_program.id);

            if (!string.IsNullOrWhiteSpace(promoBonusApi.ErrorMessage()))
            {
                new frm_message(new Error(3034, promoBonusApi.ErrorMessage()), this);

                return false;
            }

            // The balance check applies to sales only; a return may exceed the card's current
            // bonus remainder.
            if (!CurrentDocument().is_return && spinPaymentValue.Value > cardCanPay.value)
            {
                new frm_message(new Error(3026, ""), this);

                return false;
            }

            PromoBonusCreatePayment promoBonusCreatePayment = new PromoBonusCreatePayment()
            {
                document_uuid = CurrentDocument().uuid,
                card_id = CurrentDocument().retail_card_id,
                promo_id = CurrentDocument().retail_card_promo_program.id,
                value = spinPaymentValue.Value,
                is_return = CurrentDocument().is_return
            };

            // Registers the operation on the service first, so the local row can carry the UUID
            // the service issued.
            Insert_uuid insert_uuid = await promoBonusApi.CreatePayment(promoBonusCreatePayment);

            if (!string.IsNullOrWhiteSpace(promoBonusApi.ErrorMessage()))
            {
                new frm_message(promoBonusApi.ErrorMessage(), this);

                return false;
            }

            // A call with no error message can still return an empty UUID, and nothing later can
            // be keyed without one.
            if (string.IsNullOrWhiteSpace(insert_uuid.new_uuid))
            {
                new frm_message("bonus_insert_uuid_failed", this);

                return false;
            }

            PromoBonusPayment_Local promoBonusPayment = new PromoBonusPayment_Local()
            {
                document_uuid = promoBonusCreatePayment.document_uuid,
                card_id = promoBonusCreatePayment.card_id,
                promo_id = promoBonusCreatePayment.promo_id,
                value = promoBonusCreatePayment.value,
                is_return = CurrentDocument().is_return
            };

            // This UUID is the key that the confirm, cancel and local cancel calls below use to
            // find the operation.
            promoBonusPayment._api_bonus_opr_uuid = insert_uuid.new_uuid;

            // The local call signals failure two ways, an error number and a false result, so both
            // are checked.
            bool payment_created = persistentRetail.CreatePayment_PromoBonus(promoBonusPayment);

            if (persistentRetail.ErrorNo > 0)
            {
                new frm_message(new Error(persistentRetail.ErrorNo, persistentRetail.ErrorDescription), this);

                return false;
            }

            if (!payment_created)
            {
                new frm_message("bonus_payment_create_failed", this);

                return false;
            }

            // Confirms the created operation on the service. The next three branches cover a
            // service error, a null result and zero affected rows, and each cancels the local row
            // by the service UUID.
            Update promo_bonus_perofrm_update = await promoBonusApi.PerformPaymentBonus(new PromoBonusPerformPayment 
            { 
                uuid = insert_uuid.new_uuid 
            });

            if (!string.IsNullOrWhiteSpace(promoBonusApi.ErrorMessage()))
            {
                CloseOverlay(overlayHandle);

                new frm_message(promoBonusApi.ErrorMessage(), this);

                persistentRetail.Cancel_CreatedPayment_PromoBonus(insert_uuid.new_uuid);

                if (persistentRetail.ErrorNo > 0)
                {
                    new frm_message(new Error(persistentRetail.ErrorNo, persistentRetail.ErrorDescription), this);

                    return false;
                }

                if (!payment_created)
                {
                    new frm_message("bonus_payment_cancel_failed", this);

                    return false;
                }

                return false;
            }

            if (promo_bonus_perofrm_update is null)
            {
                new frm_message("bonus_perofrm_nonactup_object", this);

                persistentRetail.Cancel_CreatedPayment_PromoBonus(insert_uuid.new_uuid);

                if (persistentRetail.ErrorNo > 0)
                {
                    new frm_message(new Error(persistentRetail.ErrorNo, persistentRetail.ErrorDescription), this);

                    return false;
                }

                if (!payment_created)
                {
                    new frm_message("bonus_payment_cancel_failed", this);

                    return false;
                }

                return false;
            }

            // A confirm that affected no rows is treated as a failure, even without an error
            // message.
            if (promo_bonus_perofrm_update.row_affected <= 0)
            {
                new frm_message("не получилось подтвердить операцию списывания, отменяем ее", this);

                persistentRetail.Cancel_CreatedPayment_PromoBonus(insert_uuid.new_uuid);

                if (persistentRetail.ErrorNo > 0)
                {
                    new frm_message(new Error(persistentRetail.ErrorNo, persistentRetail.ErrorDescription), this);

                    return false;
                }

                if (!payment_created)
                {
                    new frm_message("bonus_payment_cancel_failed", this);

                    return false;
                }

                return false;
            }

            // The payment type is set only now, just before the local row is finalised.
            promoBonusPayment._payment_type_id = payment_type.id;

            bool payment_success_result = persistentRetail.PerformPayment_PromoBonus(promoBonusPayment, true);

            // The service has already withdrawn the bonus, so a failed local finalise cancels the
            // withdrawal there and the local row here.
            if (persistentRetail.ErrorNo > 0)
            {
                new frm_message(new Error(persistentRetail.ErrorNo, persistentRetail.ErrorDescription), this);
                await promoBonusApi.CancelPayment(insert_uuid.new_uuid);
                persistentRetail.Cancel_CreatedPayment_PromoBonus(insert_uuid.new_uuid);

                return false;
            }

            // A false result with no error number is handled like an error: the withdrawal is
            // cancelled on the service and the local row is cancelled too.
            if (!payment_success_result)
            {
                new frm_message("Ошибка при оплате бонусом на 3!", this);
                await promoBonusApi.CancelPayment(insert_uuid.new_uuid);
                persistentRetail.Cancel_CreatedPayment_PromoBonus(insert_uuid.new_uuid);

                return false;
            }

            // The withdrawn amount adds to the document's running total. A 200 total plus a 150
            // payment gives 350, and the payment list is then redrawn.
            CurrentDocument().promo_withdraw += spinPaymentValue.Value;
            RefreshPayments(null);
            return true;
        }

        /// <summary>
        /// The lock is taken before any check and released in the finally block, so every early
        /// return, the null-type return included, unlocks the form.
        /// </summary>
        private async Task GoPayment(PaymentType payment_type)
        {
            if (IsPaymentLocked())
                return;

            try
            {
                SetPaymentLock(true);

                if (payment_type == null)
                    return;

                if (CurrentDocument().is_return && payment_type.is_cash)
                {
                    // Available refund cash is the drawer balance minus cash already paid in this
                    // document. With a balance of 1000 and 300 paid, 700 remains, so an 800 refund
                    // is refused.
                    decimal balance = new PersistentRetail().GetCashBalance();
                    balance = balance - GetDocumentCashPaid();

                    if (spinPaymentValue.Value > balance)
                    {
                        new frm_message(new Error(3017, ""), this);

                        return;
                    }
                }

                if (Setting.device_management.IsVCRActive)
                {
                    // With the fiscal device active, only kkm_code 1 and 2 are accepted, and code
                    // 2 may not leave change.
                    if (payment_type.kkm_code != 1 && payment_type.kkm_code != 2)
                    {
                        new frm_message(new Error(3036, $"Недоступный тип оплаты для фискального устройства ({payment_type.kkm_code})"), this);

                        return;
                    }

                    if (payment_type.kkm_code == 2 && spinChangeValue.Value > 0)
                    {
                        new frm_message(new Error(3015, ""), this);

                        return;
                    }
                }
                else
                {
                    // Without the device, the rule is based on is_cash instead: any non-cash type
                    // is refused while change is shown.
                    if (!payment_type.is_cash && spinChangeValue.Value > 0)
                    {
                        new frm_message(new Error(3015, ""), this);

                        return;
                    }
                }

                // An unparsable received-cash text leaves received_cash at 0.
                decimal.TryParse(txtReceivedCash.Text, out decimal received_cash);
                // When the setting is on and no amount was entered, the amount defaults to what is
                // still due. A 1000 total with 400 received gives 600.
                if (Setting.cash_settings.WithOutPayment && spinPaymentValue.Value == 0 && received_cash < PaymentAmount)
                    spinPaymentValue.Value = PaymentAmount - received_cash;

                // A kkm_code 2 payment is refused while the document already holds a live non-cash
                // payment, meaning one that has no storno flag and no storno UUID.
                if (payment_type.kkm_code == 2 && GetPayments() != null)
                {
                    DocPaymentTMP[] electron_pays = GetPayments().Where(x => !x.has_storno && string.IsNullOrWhiteSpace(x.storno_uuid) && !x.type.is_cash).ToArray();
                    if (electron_pays != null && electron_pays.Length > 0)
                    {
                        new frm_message(new Error(3052, ""), this);

                        return;
                    }
                }

                // NONE sends the payment down the promo or ordinary path; any other value goes to
                // a payment system.
                PaymentSystemsEnum paymentSystems = GetPaymentSystem(payment_type.id);

                if (paymentSystems != PaymentSystemsEnum.NONE)
                {
                    if (!Setting.device_management.IsVCRActive)
                    {
                        new frm_message(new Error(3051, ""), this);

                        return;
                    }

                    if (payment_type.kkm_code != 2)
                    {
                        new frm_message(new Error(3036, $"Недоступный тип оплаты для фискального устройства ({payment_type.kkm_code})"), this);

                        return;
                    }

                    if (CurrentDocument().is_return)
                    {
                        new frm_message(new Error(3044, ""), this);

                        return;
                    }

                    // Besides the live non-cash condition, the check here requires the payment to
                    // have a recorded payment-system UUID.
                    if (GetPayments() != null)
                    {
                        foreach (DocPaymentTMP payment in GetPayments())
                        {
                            PaymentType type = payment.type;

                            if (!payment.has_storno && string.IsNullOrWhiteSpace(payment.storno_uuid) && !type.is_cash && !string.IsNullOrWhiteSpace(persistentRetail.GetDocPaySysUUIDByPayment(payment.uuid)))
                            {
                                new frm_message(new Error(3052, ""), this);
                                return;
                            }
                        }
                    }

                    // The payment-system path returns here and never reaches the promo or ordinary
                    // payment logic.
                    PayByPaymentSystem(payment_type.id, spinPaymentValue.Value, paymentSystems);

                    return;
                }
                else
                {
                    // The tri-state result drives three cases: true takes the bonus flow, false
                    // takes the ordinary payment, and null is reported as an unidentified error.
                    bool? promo_bonus_allow = persistentRetail.CheckAllPromoSettings(payment_type.id);

                    if (persistentRetail.ErrorNo > 0)
                    {
                        new frm_message(new Error(persistentRetail.ErrorNo, persistentRetail.ErrorDescription), this);

                        return;
                    }

                    if (!promo_bonus_allow.HasValue)
                    {
                        new frm_message(new Error(3000, "Проверка акций завершилась неопознанной ошибкой!"), this);

                        return;
                    }

                    if (promo_bonus_allow.Value)
                    {
                        // Bonus payments are refused while the fiscal device is active.
                        if (Setting.device_management.IsVCRActive)
                        {
                            new frm_message("Сначала деактивируйте ФР в настройках!", this);

                            return;
                        }

                        if (IsBonusOverrideAllowed(payment_type.id))
                        {
                            // The true or false result is not used here; BankOperationsPromoBonus
                            // shows its own messages and refreshes the payment list itself.
                            await BankOperationsPromoBonus(payment_type);
                        }
                        else
                        {
                            new frm_message("bonus_override_allow_failed", this);

                            return;
                        }
                    }
                    else
                    {
                        // RunPayment is async void, so it is not awaited here. The payment lock in
                        // the finally block is released once RunPayment yields, and from then on
                        // its own processing flag is what blocks a second start.
                        RunPayment(payment_type);
                    }
                }
            }
            finally
            {
                SetPaymentLock(false);
            }
        }

        private async void RunPayment(PaymentType payment_type)
        {
            IOverlaySplashScreenHandle overlaySplashScreenHandle = null;

            // The processing flag is checked before the overlay is shown and again after it. On
            // the second early return, the outer finally still closes the overlay.
            if (IsProcessing())
                return;

            try
            {
                overlaySplashScreenHandle = ShowOverlay();

                if (IsProcessing())
                    return;

                try
                {
                    SetProcessing(true);
                    // Disabling the form blocks user input while PerformPayment runs, and the
                    // finally block restores it even if PerformPayment throws.
                    Enabled = false;

                    await PerformPayment(payment_type);
                }
                finally
                {
                    SetProcessing(false);
                    Enabled = true;

                    // Focus goes to the amount field while money is still due and to the complete
                    // button otherwise. With 1000 due and 1000 paid, the complete button gets
                    // focus.
                    if ((PaymentAmount - GetPaidAmount()) > 0)
                    {
                        spinPaymentValue.Focus();
                    }
                    else
                    {
                        btnComplete.Focus();
                    }
                }
            }
            finally
            {
                CloseOverlay(overlaySplashScreenHandle);
            }
        }

        private async void SetDeliveryStatus()
        {
            // Runs only for documents linked to a delivery order; an id of zero or less does
            // nothing.
            if (CurrentDocument().doc_order_delivery_id > 0)
            {
                // A sale sets the order to Approved and a return sets it to Finished.
                DocOrderDelivery_StatusEnum delivery_status = DocOrderDelivery_StatusEnum.Approved;

                if (CurrentDocument().is_return)
                {
                    delivery_status = DocOrderDelivery_StatusEnum.Finished;
                }

                DocOrderDeliveryApi deliveryApi = new DocOrderDeliveryApi(ref apiConnection);

                Update update = await deliveryApi.SetStatus(CurrentDocument().doc_order_delivery_id, delivery_status);

                // On a service error, a second message tells the user to pass the delivery to the
                // courier by hand. No retry is made.
                if (!string.IsNullOrWhiteSpace(deliveryApi.ErrorMessage()))
                {
                    new frm_message(deliveryApi.ErrorMessage(), this);
                    new frm_message("Необходимо передать факт доставки курьеру самостоятельно!", this);

                    return;
                }

                if (update is null)
                {
                    new frm_message("Не удалось! Обработать заказы доставки", this);

                    return;
                }

                // A reply with zero affected rows gets only a warning; the method returns normally
                // either way.
                if (update.row_affected <= 0)
                    new frm_message("Не было обновлено ни одного заказа", this);
            }
        }
    }
}

/*
 * Handles the payment part of a sale form: cancelling the sale, styling the grids, choosing
 * payment types by keyboard or tile click, and adding payments through external systems or a card
 * terminal. Key presses and tile clicks pick a PaymentType and pass it to addPayment. The totals
 * helpers read the payment list and the retail card's promo settings, which decide which type
 * counts as bonus, the withdrawal limit and the enrolment base. GetPaymentSystem maps a payment
 * type id to a system from firm settings or device settings, and ProcessPaymentSystemPayment then
 * records the result with LocalPayAction and reloads the payment grid. The one-line aliases near
 * the end let the other parts of the form reach these members under other names.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Tile;
using Newtonsoft.Json;
using SybeTo.Global.Settings;
using SybeTo.Models.Errors;
using SybeTo.Models.PaymentSystems;
using SybeTo.Models.Promo;
using SybeTo.Models.Retail;
using SybeTo.Models.VCR;
using SybeTo.Persistents.Retail;
using SybeTo.Persistents.SignalRServer;
using SybeTo.Persistents.VCR;
using SybeTo.Utils;
using Welvobex.Wrappers.Arcus;
using System;
using Color = System.Drawing.Color;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraLayout;

namespace SybeTo.Forms
{
    public partial class frm_payment : DevExpress.XtraEditors.XtraForm
    {
        #region EVENTS
        /// <summary>
        /// Runs in a fixed order: permission check, Yes/No confirmation, loading overlay, photo
        /// move for a sale linked to a delivery order, refund of an approved external promo, then
        /// the cancel itself. Only a successful cancel sets DialogResult to OK, stores the focused
        /// payment type and closes the form.
        /// </summary>
        void btnCancelSale_Click(object sender, EventArgs e)
        {
            // If the user lacks the cancel-sale permission, the error stored on persistentRetail
            // is shown and nothing else happens, not even the confirmation.
            if (!this.persistentRetail.CheckPermission(PersistentRetail.PermissionEnum.doc_sale_status_cancel_sale))
            {
                new frm_message(new Error(this.persistentRetail.ErrorNo, this.persistentRetail.ErrorDescription), this);
                return;
            }
            var frm = new frm_message_yes_no(Global.Languages.GetValue("BSCSM0EAFO9IWZT"));
            if (frm.DialogResult == DialogResult.Yes)
            {
                DevExpress.XtraSplashScreen.IOverlaySplashScreenHandle overlay = null;
                // The try/finally closes the overlay on every early return below as well as on
                // success.
                try
                {
                    overlay = ShowLoadingScreen();
                    if (this.doc.doc_order_delivery_id > 0)
                    {
                        MoveSalePhotosToDeliveryOrder();
                    }
                    bool success2;
                    // If the refund request reports an error, the cancel is abandoned, so the sale
                    // stays active while the promo points have not been returned.
                    if (this.doc.external_promo_data.promo_id != 0 && this.doc.external_promo_data.satus == 1 && !string.IsNullOrEmpty(this.doc.external_promo_data.opr_id)) // перед аннулированием чека если был одобрен пром код то отправляем запрос на возврат ему баллов
                    {
                        ExternalPromoServerDBWorker.ExternalPromoCheck check = new ExternalPromoServerDBWorker.ExternalPromoCheck(ref this.persistentRetail, ref this.apiClient);
                        check.external_promo_refund_promo_balance(this.doc.external_promo_data.promo_id, this.doc.external_promo_data.opr_id);
                        if (check.get_error_no() != 0)
                        {
                            new frm_message(new Error(check.get_error_no(),check.get_error_description()),this);
                            return;
                        }
                    }
                    success2 = this.persistentRetail.CancelSale(this.doc.uuid);
                    // ErrorNo is checked apart from the return value, so any recorded error stops
                    // the flow before the form closes.
                    if (this.persistentRetail.ErrorNo > 0)
                    {
                        new frm_message(new Error(this.persistentRetail.ErrorNo, this.persistentRetail.ErrorDescription), this);
                        return;
                    }
                    if (success2)
                    {
                        this.DialogResult = DialogResult.OK;
                        // Records the focused payment type in the static last_payment_type_id
                        // before the form closes.
                        save_last_payment_type_id(true);
                        this.Close();
                    }
                }
                finally
                {
                    close_overlay(overlay);
                }
            }
        }
        void grd_stickers_not_filled_Permanent_table_View_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            GridView view = sender as GridView;
            // Negative row handles belong to group or special rows and are skipped. A data row
            // turns pink when its foguprdurN cell shows any non-blank text, and HighPriority lets
            // this colour win over other row appearances.
            if (e.RowHandle >= 0 && !String.IsNullOrWhiteSpace(view.GetRowCellDisplayText(e.RowHandle, foguprdurN)))
            {
                e.Appearance.BackColor = Color.LightPink;
                e.Appearance.BackColor2 = Color.Pink;
                e.HighPriority = true;
            }
        }
        void grd_stickers_not_filled_Permanent_table_View_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.Column.FieldName == this.nMou5NDEEs.FieldName)
            {
                // The cell value is unboxed straight to decimal, so the nMou5NDEEs column must
                // hold decimal values. Negative amounts are drawn in red.
                if ((decimal)e.CellValue < 0)
                    e.Appearance.ForeColor = Color.Red;
            }
        }

        void frm_payment_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close requested while ModifierKeys equals Alt, as Alt+F4 produces, is cancelled.
            // Closes started in any other way go ahead.
            if (Control.ModifierKeys == Keys.Alt || Control.ModifierKeys == Keys.F4)
            {
                e.Cancel = true;
                return;
            }
        }

        void grd_payments_type_table_zgornji_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys pressed with Alt held do nothing here.
            if (e.Modifiers == Keys.Alt || e.Modifiers == Keys.F4)
            {
                return;
            }
            // A key pressed with only Ctrl held goes to the gift card handler.
            if (e.Modifiers == Keys.Control || e.Modifiers == Keys.G)
            {
                btnGiftCard_Click(sender, new EventArgs());
                return;
            }
            // Only unmodified keys reach the shortcut table. Escape closes, F8 removes a payment,
            // F9 cancels the sale, and the arrow keys move the selection. Each of these except
            // Escape and F9 then puts focus back on the amount editor.
            if (e.Modifiers == Keys.None)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    btnClose_Click(this, null);
                    return;
                }
                if (e.KeyCode == Keys.F8)
                {
                    btnRemove_Click(sender, new EventArgs());
                    this.spinPaymentValue.Focus();
                    return;
                }
                if (e.KeyCode == Keys.F9)
                {
                    btnCancelSale_Click(sender, new EventArgs());
                    return;
                }
                if (e.KeyCode == Keys.Down)
                {
                    btnDown_Click(sender, new EventArgs());
                    this.spinPaymentValue.Focus();
                    return;
                }
                if (e.KeyCode == Keys.Up)
                {
                    btnUp_Click(sender, new EventArgs());
                    this.spinPaymentValue.Focus();
                    return;
                }
                // Maps F1 to F7 to payment indexes 1 to 7, looked up by the integer key value. For
                // example, F3 gives index 3 and GetPaymentTypeByPaymentIndex(3). If no type sits
                // at that index, the key is ignored. The table is built again on every key press.
                Dictionary<int, short> keyCodesAndPaymentIndex = new Dictionary<int, short>
            {
                {(int)Keys.F1, 1},
                {(int)Keys.F2, 2},
                {(int)Keys.F3, 3},
                {(int)Keys.F4, 4},
                {(int)Keys.F5, 5},
                {(int)Keys.F6, 6},
                {(int)Keys.F7, 7}
            };
                if (keyCodesAndPaymentIndex.ContainsKey(e.KeyValue))
                {
                    short index = keyCodesAndPaymentIndex[e.KeyValue];
                    PaymentType payment_type = GetPaymentTypeByPaymentIndex(index);
                    if (payment_type == null)
                    {
                        return;
                    }
                    addPayment(payment_type);
                    this.spinPaymentValue.Focus();
                    return;
                }
            }
        }

        void grd_payments_type_table_zgornji_ItemClick(object sender, TileViewItemClickEventArgs e)
        {
            var tile_view = sender as TileView;
            // Clicking a tile whose row is not a PaymentType adds nothing.
            var payment_type = tile_view.GetRow(e.Item.RowHandle) as PaymentType;
            if (payment_type == null)
            {
                return;
            }
            addPayment(payment_type);
        }

        #endregion

        #region FUNCTIONS
        /// <summary>
        /// Sums only cash payments that are neither reversed (has_storno false) nor reversal
        /// entries (storno_uuid blank). For example, cash 100, card 50 and a reversed cash payment
        /// of 30 give 100. A null payment list gives 0.
        /// </summary>
        private decimal GetTotalCashPayments()
        {
            decimal value = 0;
            if (GetPayments() != null)
            {
                foreach(DocPaymentTMP payment in GetPayments())
                {
                    if (!payment.has_storno && string.IsNullOrWhiteSpace(payment.storno_uuid) && payment.type.is_cash)
                    {
                        value += payment.value;
                    }
                }
            }
            return value;
        }
        /// <summary>
        /// Returns true only when the sale has a retail card and the id equals the payment_type of
        /// the first card setting with a positive general_settings.payment_type. For example, a
        /// setting with 12 makes id 12 true and id 7 false. Later settings are not looked at.
        /// </summary>
        private bool IsBonusPaymentType(long payment_type_id)
        {
            if (this.doc.retail_card_id <= 0)
            {
                return false;
            }
            PromoCardSetting2[] cardSettings = GetRetailCardPromoSettings();
            if (!ArrayOpr.NotNullAndHasLength(cardSettings))
            {
                return false;
            }
            var tmp = Array.Find(cardSettings, x => x.value_model.general_settings.payment_type > 0);
            if (tmp != null)
            {
                if (tmp.value_model.general_settings.payment_type <= 0)
                {
                    return false;
                }
                if (tmp.value_model.general_settings.payment_type == payment_type_id)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns -1 when there is no retail card, no settings, or no setting whose one-time
        /// withdrawal type is Enable. Otherwise it returns max_value of the first enabled setting,
        /// so callers can tell -1 apart from a real limit of 0.
        /// </summary>
        private decimal GetOneTimeWithdrawalMaxValue()
        {
            var results = decimal.MinusOne;
            if (this.doc.retail_card_id <= 0)
            {
                return results;
            }
            PromoCardSetting2[] cardSettings = GetRetailCardPromoSettings();
            if (ArrayOpr.NotNullAndHasLength(cardSettings))
            {
                var tmp = Array.Find(cardSettings, x => x.value_model.one_time_withdrawal.type == PromoCardSetting_OneTimeWithdrawal_Type.Enable);
                if (tmp != null)
                    results = tmp.value_model.one_time_withdrawal.max_value;
            }
            return results;
        }
        private decimal GetPaymentsSumByType(long payment_type_id)
        {
            // The grid's DataSource is cast to DocPaymentTMP[], so it must hold that array type.
            // PreparePayments runs on the array before each payment's type is read.
            var payments = (DocPaymentTMP[])this.gridControlDocPayment.DataSource;
            var result = 0.0M;
            if (ArrayOpr.NotNullAndHasLength(payments))
            {
                PreparePayments(payments);
                // Unlike GetTotalCashPayments, this sum includes reversed payments and reversal
                // entries of the matching type.
                foreach (var payment in payments)
                {
                    if (payment.type.id == payment_type_id)
                        result += payment.value;
                }
            }
            return result;
        }
        /// <summary>
        /// Works out the base for a one-time bonus enrolment. It starts from the document total
        /// chosen by the enrolment type. For promo program type 1 it narrows that to qualifying
        /// stock lines. It then takes off bonus payments unless include_bonus is set, and floors
        /// the result at 0. Without a card or card settings it returns 0.
        /// </summary>
        private decimal GetOneTimeEnrollmentAmount()
        {
            if (this.doc.retail_card_id <= 0)
            {
                return 0;
            }
            PromoCardSetting2[] cardSettings = GetRetailCardPromoSettings();
            if (ArrayOpr.NotNullAndHasLength(cardSettings))
            {
                decimal result = 0;
                var tmp = Array.Find(cardSettings, x => x.value_model.one_time_enrollment != null);
                if (tmp != null)
                {
                    // WithDiscount uses doc.amount and WithOutDiscount uses
                    // amount_without_discount. Any other type value leaves the base at 0.
                    switch (tmp.value_model.one_time_enrollment.type_enum)
                    {
                        case PromoCardSetting_OneTimeEnrollment_Type.WithDiscount:
                            result = this.doc.amount;
                            break;
                        case PromoCardSetting_OneTimeEnrollment_Type.WithOutDiscount:
                            result = this.doc.amount_without_discount;
                            break;
                    }
                    // For program type 1, the item_group setting, when one exists, replaces the
                    // base with a sum over the stock lines that CheckItemToPromo1 accepts. For
                    // example, accepted lines of 2 × 50 and a rejected line of 1 × 30 give 100
                    // under WithDiscount, which uses price, while WithOutDiscount uses price2.
                    if (doc.retail_card_promo_program.type_id == 1)
                    {
                        // These lookups run on a separate PersistentRetail instance, not on
                        // this.persistentRetail.
                        PersistentRetail persistentRetail = new PersistentRetail();
                        PromoSett_ItemAndGroup itemAndGroup = null;
                        PromoCardSetting2[] promoCardSettings = persistentRetail.GetPromoCardSettings2(new long[] { 1 }, new long[] { doc.retail_card.promo_id }, new string[] { Promo1_Key.item_group.ToString() }, false);
                        if (ArrayOpr.NotNullAndHasLength(promoCardSettings))
                        {
                            itemAndGroup = persistentRetail.GetPromoSett_ItemAndGroup(promoCardSettings);
                        }
                        if (itemAndGroup != null)
                        {
                            result = 0;
                            // The group list is passed so that CheckItemToPromo1 can match an item
                            // through its group.
                            List<ItemGroup> itemGroups = persistentRetail.GetItemGroupList();
                            foreach (var stock in this.GetStockOperations())
                            {
                                if (persistentRetail.CheckItemToPromo1(stock.item.id, stock.item.group.id, itemGroups, itemAndGroup))
                                {
                                    switch (tmp.value_model.one_time_enrollment.type_enum)
                                    {
                                        case PromoCardSetting_OneTimeEnrollment_Type.WithDiscount:
                                            result += stock.price * stock.quantity;
                                            break;
                                        case PromoCardSetting_OneTimeEnrollment_Type.WithOutDiscount:
                                            result += stock.price2 * stock.quantity;
                                            break;
                                    }
                                }
                            }
                        }
                        // The item setting, when one exists, then subtracts each line that
                        // CheckItemToPromo1 rejects, checked with no group list. This happens only
                        // while the base is positive. For example, a base of 100 with a rejected
                        // line of 1 × 30 becomes 70.
                        PromoSett_ItemAndGroup promoSettStock_ItemAndGroup = null;
                        PromoCardSetting2[] promoCardSettingsStocks = persistentRetail.GetPromoCardSettings2(new long[] { 1 }, new long[] { doc.retail_card.promo_id }, new string[] { Promo1_Key.item.ToString() }, false);
                        if (ArrayOpr.NotNullAndHasLength(promoCardSettingsStocks))
                        {
                            promoSettStock_ItemAndGroup = persistentRetail.GetPromoSett_ItemAndGroup(promoCardSettingsStocks);
                        }
                        if (promoSettStock_ItemAndGroup != null)
                        {
                            if (result > 0)
                            {
                                foreach (var stock in this.GetStockOperations())
                                {
                                    if (!persistentRetail.CheckItemToPromo1(stock.item.id, stock.item.group.id, null, promoSettStock_ItemAndGroup))
                                    {
                                        switch (tmp.value_model.one_time_enrollment.type_enum)
                                        {
                                            case PromoCardSetting_OneTimeEnrollment_Type.WithDiscount:
                                                result -= stock.price * stock.quantity;
                                                break;
                                            case PromoCardSetting_OneTimeEnrollment_Type.WithOutDiscount:
                                                result -= stock.price2 * stock.quantity;
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Picks the bonus payment type by the same first-positive-payment_type rule as
                    // IsBonusPaymentType and subtracts all payments of that type. For example, 70
                    // minus 20 paid in bonus leaves 50.
                    if (!tmp.value_model.one_time_enrollment.include_bonus)
                    {
                        var pro = Array.Find(cardSettings, x => x.value_model.general_settings.payment_type > 0);
                        if (pro != null)
                        {
                            result -= GetPaymentsSumByType(pro.value_model.general_settings.payment_type); // вычитаем все платежи с бонусной системы
                        }
                    }
                }
                // A base driven below zero is floored, so 10 minus 25 gives 0.
                if (result < 0)
                    result = 0;
                return result;
            }
            return decimal.Zero;
        }
        /// <summary>
        /// Matches only when firm_setting "payme_enabled" holds this id as text, so id 5 needs the
        /// string "5". A match whose "payme_isactive" value is not exactly "True" shows a modal
        /// warning and returns false. The method therefore shows UI as a side effect of a type
        /// check.
        /// </summary>
        private bool IsPayMePaymentType(long payment_type_id)
        {
            if (!Setting.firm_setting.ContainsKey("payme_enabled")) return false;
            if (payment_type_id.ToString() != Setting.firm_setting["payme_enabled"]) return false;
            if (!Setting.firm_setting.ContainsKey("payme_isactive")) return false;
            if (Setting.firm_setting["payme_isactive"] != "True")
            {
                frm_message_ok_cancel frm1 = new frm_message_ok_cancel("Не работает терминал, обратитесь к администратору!");
                frm1.ShowDialog();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same rule as IsPayMePaymentType, checked against the click_enabled and click_isactive
        /// settings.
        /// </summary>
        private bool IsClickPaymentType(long payment_type_id)
        {
            if (!Setting.firm_setting.ContainsKey("click_enabled")) return false;
            if (payment_type_id.ToString() != Setting.firm_setting["click_enabled"]) return false;
            if (!Setting.firm_setting.ContainsKey("click_isactive")) return false;
            if (Setting.firm_setting["click_isactive"] != "True")
            {
                frm_message_ok_cancel frm1 = new frm_message_ok_cancel("Не работает терминал, обратитесь к администратору!");
                frm1.ShowDialog();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same rule as IsPayMePaymentType, checked against the uzum_enabled and uzum_isactive
        /// settings.
        /// </summary>
        private bool IsUzumPaymentType(long payment_type_id)
        {
            if (!Setting.firm_setting.ContainsKey("uzum_enabled")) return false;
            if (payment_type_id.ToString() != Setting.firm_setting["uzum_enabled"]) return false;
            if (!Setting.firm_setting.ContainsKey("uzum_isactive")) return false;
            if (Setting.firm_setting["uzum_isactive"] != "True")
            {
                frm_message_ok_cancel frm1 = new frm_message_ok_cancel("Не работает терминал, обратитесь к администратору!");
                frm1.ShowDialog();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Same rule as IsPayMePaymentType, checked against the anorcheck_enabled and
        /// anorcheck_isactive settings.
        /// </summary>
        private bool IsAnorCheckPaymentType(long payment_type_id)
        {
            if (!Setting.firm_setting.ContainsKey("anorcheck_enabled")) return false;
            if (payment_type_id.ToString() != Setting.firm_setting["anorcheck_enabled"]) return false;
            if (!Setting.firm_setting.ContainsKey("anorcheck_isactive")) return false;
            if (Setting.firm_setting["anorcheck_isactive"] != "True")
            {
                frm_message_ok_cancel frm1 = new frm_message_ok_cancel("Не работает терминал, обратитесь к администратору!");
                frm1.ShowDialog();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Needs three things together: an active VCR device, a configured payment type id equal to
        /// this one, and the enabled flag. Unlike the firm-setting checks, it shows no message when
        /// it fails.
        /// </summary>
        private bool IsIngenicoPaymentType(long payment_type_id)
        {
            if (!SybeTo.Global.Settings.Setting.device_management.IsVCRActive)
            {
                return false;
            }
            if (payment_type_id != SybeTo.Global.Settings.Setting.device_management.VCRAcquiringIngenicoPaymentTypeId)
            {
                return false;
            }
            if (!SybeTo.Global.Settings.Setting.device_management.VCRAcquiringIngenicoEnabled)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same three-part rule as IsIngenicoPaymentType, using the PAX fields of
        /// device_management.
        /// </summary>
        private bool IsPAXPaymentType(long payment_type_id)
        {
            if (!SybeTo.Global.Settings.Setting.device_management.IsVCRActive)
            {
                return false;
            }
            if (payment_type_id != SybeTo.Global.Settings.Setting.device_management.VCRAcquiringPAXPaymentTypeId)
            {
                return false;
            }
            if (!SybeTo.Global.Settings.Setting.device_management.VCRAcquiringPAXEnabled)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The checks run in this order and the first match wins. If two settings name the same id,
        /// the earlier check takes it. A type that matches an inactive firm-setting system shows
        /// that system's warning and then goes on to the later checks, so it can still end up as
        /// Default. An id that matches nothing, such as 9, gives Default.
        /// </summary>
        private PaymentSystemsEnum GetPaymentSystem(long payment_type_id)
        {
            if (this.IsPayMePaymentType(payment_type_id))
            {
                return PaymentSystemsEnum.PayMe;
            }
            else if (this.IsClickPaymentType(payment_type_id))
            {
                return PaymentSystemsEnum.Click;
            }
            else if (this.IsUzumPaymentType(payment_type_id))
            {
                return PaymentSystemsEnum.UzumPay;
            }
            else if (this.IsAnorCheckPaymentType(payment_type_id))
            {
                return PaymentSystemsEnum.AnorCheck;
            }
            else if (this.IsIngenicoPaymentType(payment_type_id))
            {
                return PaymentSystemsEnum.Ingenico;
            }
            else if (this.IsPAXPaymentType(payment_type_id))
            {
                return PaymentSystemsEnum.PAX;
            }
            else
            {
                return PaymentSystemsEnum.Default;
            }
        }
        private void ProcessPaymentSystemPayment(PaymentSystem_Add model, PaymentSystemsEnum payment_system)
        {
            // The two device-terminal systems go through the device server. Every other system is
            // handled in the frm_payment_systems dialog.
            if (payment_system == PaymentSystemsEnum.PAX || payment_system == PaymentSystemsEnum.Ingenico)
            {
                var request = new VCRPersistent();
                // The amount is sent in hundredths, and the long cast drops anything smaller. For
                // example, 125.50 becomes 12550, and 10.005 becomes 1000.
                var vcrPaymentSystemPaymentAdd = new VCRPaymentSystemPaymentAdd()
                {
                    payment_system_id = payment_system,
                    amount = (long)(model.amount * 100)
                };
                // Task.Run(...).Result blocks the form until the device server call returns. Only
                // after that is ErrorNo on the same VCRPersistent checked.
                var result = Task.Run(() => request.PaymentSystemPaymentAdd(vcrPaymentSystemPaymentAdd)).Result;
                if (request.ErrorNo != 0)
                {
                    new frm_message(new Error(request.ErrorNo, request.ErrorDescription), this);
                    return;
                }
                VCRPaymentSystemPayment vcrPaymentSystemPayment = null;
                try
                {
                    // The device server's result is re-serialised text that is parsed here. If
                    // parsing fails, a message is shown and no payment is recorded.
                    vcrPaymentSystemPayment = JsonConvert.DeserializeObject<VCRPaymentSystemPayment>(result.result.ToString());
                }
                catch (Exception ex)
                {
                    new frm_message("Error deserialize DeviceServer result model : " + ex.Message, this);
                    return;
                }
                // The numeric device status is cast into PaymentSystem_Status, and the raw value
                // is kept in system_status.
                var paymentSystemResponse = new PaymentSystem_Response()
                {
                    id = vcrPaymentSystemPayment.id,
                    status = (PaymentSystem_Status)(long)vcrPaymentSystemPayment.status,
                    system_status = vcrPaymentSystemPayment.status,
                };
                // adding_amount is read from spinPaymentValue at this point, while the device
                // request used model.amount.
                this.persistentRetail.LocalPayAction(new LocalPay()
                {
                    document_uuid = this.doc.uuid,
                    adding_amount = this.spinPaymentValue.Value,
                    payment_type_id = model.payment_type_id,
                    response_uuid = paymentSystemResponse.id
                }, payment_system);
                // Reloads the payment grid so that totals and the cash sum include the new
                // payment.
                this.RefreshPayments(null);
            }
            else
            {
                frm_payment_systems frm = new frm_payment_systems(model, this.spinPaymentValue.Value, payment_system);
                // A payment is recorded only when the dialog returns OK, using the response id
                // that the dialog exposes as frm.result.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.persistentRetail.LocalPayAction(new LocalPay()
                    {
                        document_uuid = this.doc.uuid,
                        adding_amount = this.spinPaymentValue.Value,
                        payment_type_id = model.payment_type_id,
                        response_uuid = frm.result.id
                    }, payment_system);
                    this.RefreshPayments(null);
                }
            }
        }

        private bool AddPaymentSystemPayment(long payment_type_id, decimal payment_amount, PaymentSystemsEnum payment_system)
        {
            if (!Setting.cash_settings.WithOutPayment && this.spinPaymentValue.Value == 0 && this.spinPaymentValue.Value > 0)
            {
                return false;
            }
            // Bundles the document uuid, the sale code and the current operating cash id with the
            // amount. The method returns true once processing has run, whether or not a payment
            // was recorded.
            PaymentSystem_Add model = new PaymentSystem_Add()
            {
                amount = payment_amount,
                doc_id = this.doc.uuid,
                payment_type_id = payment_type_id,
                account = new PaymentSystem_Account()
                {
                    sale_code = this.doc.code
                },
                operating_cash_id = Cashs.CurrentCash.GetCurrentOperatingCashIdOrDefault()
            };
            ProcessPaymentSystemPayment(model, payment_system);
            return true;
        }

        private bool PayWithArcus()
        {
            var results = false;
            // Only a positive amount reaches the terminal. Zero or negative amounts show error
            // 3008 and return false.
            if (spinPaymentValue.Value <= decimal.Zero)
            {
                new frm_message(new Error(3008, "E8XIPAB1ZM2L6B03A00"), this);
                return results;
            }
            // The form is disabled and an overlay is kept in uCaBVgoa6t while the terminal call
            // runs, and both are restored below.
            this.Enabled = false;
            this.uCaBVgoa6t = ShowLoadingScreen();
            SybeTo.Models.Errors.Error error = null;
            try
            {
                // The wrapper is loaded from the DLL path set in device settings. The amount is
                // passed in hundredths as an int, so 49.99 becomes 4999.
                var wrapper = new ArcusWrapper(Setting.device_management.Arcus2DllPath);
                var request = new ArcusRequest()
                {
                    Amount = (int)(this.spinPaymentValue.Value * 100),
                };
                var response = new ArcusResponse();
                var x = wrapper.CallArcusOper(ArcusWrapper.ArcusOps.Pay, request, response);
                // A return code of 0 means success. A negative code becomes error 3046, and a
                // positive code becomes error 3047 carrying the terminal's text message.
                if (x == 0)
                {
                    // A second terminal payment on the same sale appends its slip to the first.
                    // The whole combined slip is then saved to the document.
                    if (string.IsNullOrEmpty(this.doc.terminal_slip))
                    {
                        this.doc.terminal_slip = response.Slip;
                    }
                    else
                    {
                        this.doc.terminal_slip += response.Slip;
                    }
                    this.persistentRetail.AddTerminalSlipToDocSale(this.doc.uuid, this.doc.terminal_slip);
                    results = true;
                }
                else if (x < 0)
                {
                    error = new Error(3046, "");
                }
                else
                {
                    error = new Error(3047, response.Text_message);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the wrapper or from saving the slip become error 3047 with the
                // exception message, so results stays false.
                error = new Error(3047, ex.Message);
            }
            // These lines run after success, a failing code or a caught exception. The form is
            // re-enabled and the overlay closed before any error message appears.
            this.Enabled = true;
            close_overlay(this.uCaBVgoa6t);
            if (error != null)
            {
                new frm_message(error, this);
            }
            return results;
        }
        #endregion

        // Other names the partials use for members of this file; each forwards in one line.
        private frm_payment pNum6 => this;
        /// <summary>
        /// Recomputed on every read by walking the payment list again.
        /// </summary>
        private decimal value_decimal => GetTotalCashPayments();
        private decimal GetDocumentCashPaid() => GetTotalCashPayments();
        private decimal CheckCardMaxPayment() => GetOneTimeWithdrawalMaxValue();
        private bool IsCouponPaymentType(long payment_type_id) => IsBonusPaymentType(payment_type_id);
        private bool IsBonusOverrideAllowed(long payment_type_id) => IsBonusPaymentType(payment_type_id);
        /// <summary>
        /// Returns the numeric value of the PaymentSystemsEnum member, with Default for unmatched
        /// ids, and shows the same warnings GetPaymentSystem can show.
        /// </summary>
        private long GetPaymentMode(long payment_type_id) => (long)GetPaymentSystem(payment_type_id);
        private bool PayByPaymentSystem(long payment_type_id, decimal payment_amount, PaymentSystemsEnum payment_system) => AddPaymentSystemPayment(payment_type_id, payment_amount, payment_system);
        /// <summary>
        /// Forwards to PayWithArcus, whose terminal request carries only the amount.
        /// </summary>
        private bool arcus_2_with_tip() => PayWithArcus();

        /// <summary>The payment type the cashier last had in focus when a sale was closed or cancelled here.</summary>
        private static long last_payment_type_id;
        /// <summary>
        /// A false argument, or a focused row that is not a PaymentType, leaves the stored id
        /// unchanged. Because the field is static, the value is shared by every instance of this
        /// form in the process.
        /// </summary>
        private void save_last_payment_type_id(bool save)
        {
            if (save && tileView1.GetFocusedRow() is PaymentType type)
                last_payment_type_id = type.id;
        }

        /// <summary>
        /// Gift cards have no form or hub call in this till, so the cashier is told that the gift
        /// card payment is not available here.
        /// </summary>
        private void btnGiftCard_Click(object sender, EventArgs e)
        {
            // The message text is looked up through the language table by key.
            new frm_message(Global.Languages.GetValue("GiftCardNotAvailable"), this);
        }

        /// <summary>
        /// This till stores no photos of a sale, so before a sale tied to a delivery order is
        /// cancelled there are none to move to the order.
        /// </summary>
        private void MoveSalePhotosToDeliveryOrder()
        {
        }
        // End of the other names.
    }
}

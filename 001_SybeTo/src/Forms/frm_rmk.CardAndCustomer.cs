/*
 * Lets the sale form attach a customer card to the current sale document, pay part of the sale
 * from the card's promo bonus balance, and update the status of a delivery order linked to the
 * sale. Card selection runs from the search dialog through SwipeCard into change_retail_card_id,
 * which loads the card and its promo program, stores the link, loads the customer from the hub,
 * sets the discount percent, refreshes the shown bonus balance and can reapply discounts.
 * apply_promo_bonus creates a payment on the server, records it locally, performs it on the server
 * and then marks it performed locally, undoing earlier steps when a later one fails. The methods
 * share the doc_sale document and the A value, which is passed by ref to the dialogs and API
 * clients.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using SybeTo.Models;
using SybeTo.Persistents.Retail;
using SybeTo.Api;
using PromoBonuses;
using Error = SybeTo.Models.Errors.Error;

namespace SybeTo.Forms
{
    public partial class frm_rmk : XtraForm
    {
        /// <summary>
        /// Checks the card-select permission before the sale's editability, so a user without
        /// permission sees the permission error even on a locked sale. Both early returns happen
        /// before the menu item is disabled, so it keeps its current state.
        /// </summary>
        private async void _click_select_card (object sender, EventArgs e)
        {
            var _persistent = new PersistentRetail();
            if (!_persistent.CheckPermission(SybeTo.Persistents.Retail.PersistentRetail.PermissionEnum.retail_customer_card_select))
            {
                new frm_message(new Error(_persistent.ErrorNo, _persistent.ErrorDescription), this);
                return;
            }

            if (!main_model_sale_document_isEditable()) return;

            gridView_doc.Focus();
            // The command stays disabled while the search dialog is open and is enabled again
            // whether the dialog returns OK or not.
            ItemSelectCard.Enabled = false;

            frm_retail_card_search frm_retail_card_search = new frm_retail_card_search(ref A);
            if (frm_retail_card_search.ShowDialog() == DialogResult.OK)
            {
                // Passes the picked id with an empty barcode, so the lookup goes by id, and true
                // so discounts are reapplied after the card is attached.
                await SwipeCard(frm_retail_card_search.id, "", true);
                refresh_card_controls(true);
                // Passing null hides the purchases panel, because refresh_customer_panel turns
                // null into an empty array.
                refresh_customer_panel(null);
                gridView_doc.Focus();
            }
            ItemSelectCard.Enabled = true;
        }

        /// <summary>
        /// Resolves a card by id, or by barcode when the id is 0 or less, and attaches it to
        /// doc_sale together with its promo program. The first branch handles a sale with no card
        /// yet; the second replaces an existing card after confirmation. Every persistence call
        /// reports failure through ErrorNo, which is checked right after the call. When the id is 0
        /// or less and the barcode is blank, no lookup runs and the method returns with nothing
        /// changed.
        /// </summary>
        private async Task change_retail_card_id(long _retail_card_id, string _retail_card_barcode, bool allow_apply_discounts)
        {
            var _persistent = new PersistentRetail();

            SybeTo.Models.Retail.RetailCard retail_card = null;
            if (doc_sale.retail_card == null)
            {
                if (_retail_card_id > 0)
                {
                    retail_card = _persistent.GetRetailCardById(_retail_card_id);
                    if (_persistent.ErrorNo > 0)
                    {
                        new frm_message(new Error(_persistent.ErrorNo, _persistent.ErrorDescription), this);
                        return;
                    }
                }
                else if (!string.IsNullOrWhiteSpace(_retail_card_barcode))
                {
                    retail_card = _persistent.GetRetailCard_ByBarcode(_retail_card_barcode);
                    if (_persistent.ErrorNo > 0)
                    {
                        new frm_message(new Error(_persistent.ErrorNo, _persistent.ErrorDescription), this);
                        return;
                    }
                }

                if (retail_card == null) return;
                var promo_card_program = _persistent.PromoCardPrograms_GetById(retail_card.promo_id);
                if (_persistent.ErrorNo > 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(new Error(_persistent.ErrorNo,
                        _persistent.ErrorDescription).ToString());
                    return;
                }

                if (retail_card != null) doc_sale.retail_card = retail_card;
                if (promo_card_program != null) doc_sale.retail_card_promo_program = promo_card_program;

                // The link is written to the store only when the sale has no card id yet. If
                // retail_card_id is already positive, the card and program objects are replaced in
                // memory only.
                if (doc_sale.retail_card_id <= 0)
                {
                    var result = _persistent.AddEditRetailCardToDocSale(doc_sale.uuid, retail_card.id);
                    if (_persistent.ErrorNo > 0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(new Error(_persistent.ErrorNo,
                            _persistent.ErrorDescription).ToString());
                        return;
                    }
                    // A false result leaves retail_card_id unchanged and skips the rest of the
                    // method, including the discount and balance updates.
                    if (result)
                    {
                        doc_sale.retail_card_id = retail_card.id;
                        button_remove_card.Enabled = true;
                        ItemRemoveCard.Enabled = true;
                    }
                    else
                    {
                        return;
                    }
                }
            }
            else
            {
                frm_message_yes_no ask_permissions = new frm_message_yes_no("כבר קיים כרטיס מועדון מוגדר למסמך, האם להחליף כרטיס מועדון למסמך המכירה ?");
                if (ask_permissions.DialogResult != DialogResult.Yes) return;

                // When promo operations already exist on this sale, replacing the card is refused
                // with error 3008, so the bonus operations stay tied to the card they were made
                // with.
                var _used_in_other_doc = _persistent.HasDocument_s_PromoOprs(doc_sale.uuid); //בדיקה האם בוצע שימוש בát הפרומו בכרטיס על גבי מסמך קיים
                if (_persistent.ErrorNo > 0)
                {
                    new frm_message(new Error(_persistent.ErrorNo, _persistent.ErrorDescription), this);
                    return;
                }
                if (_used_in_other_doc)
                {
                    new frm_message(new Error(3008, "בוצעו קליטה/מימוש בכרטיס - לא ניתן למחוק או להחליף כרטיס"), this);
                    return;
                }

                if (_retail_card_id > 0)
                {
                    retail_card = _persistent.GetRetailCardById(_retail_card_id);
                    if (_persistent.ErrorNo > 0)
                    {
                        new frm_message(new Error(_persistent.ErrorNo, _persistent.ErrorDescription), this);
                        return;
                    }
                }
                else if (!string.IsNullOrWhiteSpace(_retail_card_barcode))
                {
                    retail_card = _persistent.GetRetailCard_ByBarcode(_retail_card_barcode);
                    if (_persistent.ErrorNo > 0)
                    {
                        new frm_message(new Error(_persistent.ErrorNo, _persistent.ErrorDescription), this);
                        return;
                    }
                }

                if (retail_card == null) return;
                var promo_card_program = _persistent.PromoCardPrograms_GetById(retail_card.promo_id);
                if (_persistent.ErrorNo > 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(new Error(_persistent.ErrorNo,
                        _persistent.ErrorDescription).ToString());
                    return;
                }

                if (retail_card != null) doc_sale.retail_card = retail_card;
                if (promo_card_program != null) doc_sale.retail_card_promo_program = promo_card_program;

                // Unlike the first branch, this write runs regardless of the current
                // retail_card_id, so the stored link is overwritten with the new card.
                var result = _persistent.AddEditRetailCardToDocSale(doc_sale.uuid, retail_card.id);
                if (_persistent.ErrorNo > 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(new Error(_persistent.ErrorNo,
                        _persistent.ErrorDescription).ToString());
                    return;
                }
                if (result) doc_sale.retail_card_id = retail_card.id;
                else
                {
                    return;
                }
            }

            // When any link in the chain is null, the null-propagated value is null and null > 0
            // is false, so the hub lookup is skipped. Task.Run moves the blocking .Result inside
            // get_remote_retail_customer off the UI thread.
            if (doc_sale?.retail_card?.customer?.id > 0) await Task.Run(() => get_remote_retail_customer(doc_sale.retail_card.customer)); //במידה ונבחר כרטיס לקוח נטען את השדות וכתובות לקוח, לקייס בוחר בתחילת הקליטה מסמך ורק אחרי שנרשם מתוכו לקוח ברור שאין עוד כתובות.
            text_retail_card_barcode.Text = doc_sale.retail_card.barcode_value;
            // The percent shown uses the "0.##" format, so 10 shows as "10" and 7.5 as "7.5".
            doc_sale.discount_percent = discount_percent_vlaue(retail_card);

            label_discount_percent.Text = doc_sale.discount_percent.ToString("0.##");

            await refresh_promo_remainder_value();

            panel_retail_card_info.Enabled = true;

            if (allow_apply_discounts) ApplyDiscounts();
        }

        /// <summary>
        /// Returns true only when every step succeeds: the limit check, the balance check, creating
        /// the payment on the server, writing the local record, performing it on the server and
        /// marking it locally. Each failure shows a message and returns false.
        /// </summary>
        private async Task<bool> apply_promo_bonus(decimal _value)
        {
            // Uses the first card setting that has a one-time withdrawal rule. A maximum of 0 or
            // less means no limit. For example, with a maximum of 100, a value of 150 is refused
            // with error 3025 and the text "100".
            if (ArrayOpr.NotNullAndHasLength(get_promo_card_settings()))
            {
                var _setting = Array.Find(get_promo_card_settings(), promo_card_setting_filter);
                if (_setting != null)
                {
                    var _max_single_payment = _setting.value_model.one_time_withdrawal.max_value;
                    if (_max_single_payment > 0 && _value > _max_single_payment)
                    {
                        new frm_message(new Error(3025, _max_single_payment.ToString()), this);
                        return false;
                    }
                }
            }

            var _persistent = new PersistentRetail();
            // The API client gets the same PersistentRetail instance by ref, together with A.
            var _api = new PromoBonusApi(ref _persistent, ref A);

            // Check remainder value
            var _result_remainderPromoBonus = await _api.GetRemainderAsync(
                doc_sale.retail_card_id, doc_sale.retail_card_promo_program.id);

            // The API reports failures through GetMessageOut rather than exceptions, so the
            // message is checked after every call.
            if (!string.IsNullOrWhiteSpace(_api.GetMessageOut()))
            {
                new frm_message(new Error(3034, _api.GetMessageOut()), this);
                return false;
            }
            // With a balance of 80, a request of 100 is refused with error 3026 before anything is
            // created on the server.
            if (_value > _result_remainderPromoBonus.value)
            {
                new frm_message(new Error(3026, string.Empty), this);
                return false;
            }

            var _payment = new SybeTo.Models.Promo.PromoBonusCreatePayment()
            {
                document_uuid = doc_sale.uuid,
                card_id = doc_sale.retail_card_id,
                promo_id = doc_sale.retail_card_promo_program.id,
                value = _value,
                is_return = doc_sale.is_return
            };

            var _insert_result = await _api.CreatePaymentAsync(_payment);
            if (!string.IsNullOrWhiteSpace(_api.GetMessageOut()))
            {
                new frm_message(_api.GetMessageOut(), this);
                return false;
            }
            // new_uuid identifies the payment created on the server. A blank value means no
            // payment exists to record or perform.
            if (string.IsNullOrWhiteSpace(_insert_result.new_uuid))
            {
                new frm_message("ARiKGGdJtWnl3XI7r6vtu3uOUFJYYNiD9wYKtHQe5V+FC4gfeqk2G08TCyEyvKyK", this);
                return false;
            }

            var _prom_bon = new SybeTo.Models.Promo.PromoBonusPayment_Local()
            {
                document_uuid = _payment.document_uuid,
                card_id = _payment.card_id,
                promo_id = _payment.promo_id,
                value = _payment.value,
                is_return = doc_sale.is_return
            };

            // Stores the server payment's uuid on the local record, so later cancel and perform
            // calls can refer to the same operation on both sides.
            _prom_bon._api_bonus_opr_uuid = _insert_result.new_uuid;

            var _result = _persistent.CreatePayment_PromoBonus(_prom_bon);
            if (_persistent.ErrorNo > 0)
            {
                new frm_message(new Error(_persistent.ErrorNo, _persistent.ErrorDescription), this);
                return false;
            }
            if (!_result)
            {
                new frm_message("DgmfXGyqUsULs2eDaK+7r1CCnlAVuR3I", this);
                return false;
            }

            var _plan = new SybeTo.Models.Promo.PromoBonusPerformPayment()
            {
                uuid = _insert_result.new_uuid
            };

            // At this point the local record exists. On each failure path below,
            // Cancel_CreatedPayment_PromoBonus removes it before the method returns false.
            var _update = await _api.PerformPaymentAsync(_plan);
            if (!string.IsNullOrWhiteSpace(_api.GetMessageOut()))
            {
                new frm_message(_api.GetMessageOut(), this);
                _persistent.Cancel_CreatedPayment_PromoBonus(_insert_result.new_uuid);
                if (_persistent.ErrorNo > 0)
                {
                    new frm_message(new Error(_persistent.ErrorNo, _persistent.ErrorDescription), this);
                    return false;
                }

                if (!_result)
                {
                    new frm_message("80XWiJ9Ro5LfluHSHfhxoLGX34wKBl1x+21YO19Aiwnd59Zkrou8TrvUDR7rBFSJMBDLpaHXL1HjOINws2zBrA==", this);
                    return false;
                }
                return false;
            }

            // A null response and zero affected rows are both treated as a failed perform, in the
            // same way as an API message.
            if (_update == null)
            {
                new frm_message("LjBSxwMV8FOAkINsslqXEia/fz5Z6iYPOmn477wC2Bm4aSSmr4SSEG9sSgGVh0NkaZB3yfIO9ySb2lPnVjxRIg==", this);
                _persistent.Cancel_CreatedPayment_PromoBonus(_insert_result.new_uuid);
                if (_persistent.ErrorNo > 0)
                {
                    new frm_message(new Error(_persistent.ErrorNo, _persistent.ErrorDescription), this);
                    return false;
                }
                if (!_result)
                {
                    new frm_message("C1bxO/89DgMmVlnanoCU+Ra1+VKBB2iqX7TMyfCbMCDqWsqo9T5jjCulxHrlTo6p6wmi3SZoELmZMk4xKJMGBg==", this);
                    return false;
                }
                return false;
            }
            if (_update.row_affected <= 0)
            {
                new frm_message("Hk8x23mFRsl4LmHT1lsV4q7bE7Nj5+WuoIwocPM7z7duZmH/y6LK7VQWZIoh39QH6LWUPrDl2059txSjCBncpA==", this);
                _persistent.Cancel_CreatedPayment_PromoBonus(_insert_result.new_uuid);
                if (_persistent.ErrorNo > 0)
                {
                    new frm_message(new Error(_persistent.ErrorNo, _persistent.ErrorDescription), this);
                    return false;
                }

                if (!_result)
                {
                    new frm_message("k5U9PKMk8Evp3VdgaDcR/voH+kIeSWFV2Ha8k7ZA3BZm6gkHv8tyUCGV9nywVQZa2DgkpvhZZ/TIbpA4NJfNiA==", this);
                    return false;
                }

                return false;
            }

            var _result_performpromopayment = _persistent.PerformPayment_PromoBonus(_prom_bon, false);
            // The server has already performed the payment, so a failed local mark cancels it there
            // and the local record here.
            if (_persistent.ErrorNo > 0)
            {
                new frm_message(new Error(_persistent.ErrorNo, _persistent.ErrorDescription), this);
                await _api.CancelPayment(_insert_result.new_uuid);
                _persistent.Cancel_CreatedPayment_PromoBonus(_insert_result.new_uuid);
                return false;
            }
            // A false result is handled like an error: the payment is cancelled on the server and
            // then locally.
            if (_result_performpromopayment == false)
            {
                new frm_message("BWgk5Fn+3ypkGhtkOFOaWmhCxRSnTueHN78KNI77NSBcE54xF/DSPf1No3L/LadfIZ3z7nosTVo72ZV9ftSOIg==", this);
                await _api.CancelPayment(_insert_result.new_uuid);
                _persistent.Cancel_CreatedPayment_PromoBonus(_insert_result.new_uuid);
                return false;
            }

            // Refreshes the shown balance so the label includes the amount just paid.
            await refresh_promo_remainder_value();

            return true;
        }

        /// <summary>
        /// Runs only when the sale is linked to a delivery order. It sets that order to Approved
        /// for a sale and to Finished for a return. Because the method is async void, callers can't
        /// await it, and its failures are shown only as messages.
        /// </summary>
        private async void activate_customer_order_delivery()
        {
            if (doc_sale.doc_order_delivery_id > 0)
            {
                var _status = SybeTo.Models.DocOrderDeliverys.DocOrderDelivery_StatusEnum.Approved;
                if (doc_sale.is_return == true) _status = SybeTo.Models.DocOrderDeliverys.DocOrderDelivery_StatusEnum.Finished;
                var _api = new DocOrderDeliveryApi(ref A);
                var _r = await _api.UpdateStatusAsync(doc_sale.doc_order_delivery_id, _status);
                // The API's own message is shown first, followed by a second message from this
                // method.
                if (!string.IsNullOrWhiteSpace(_api.GetMessageOut()))
                {
                    new frm_message(_api.GetMessageOut(), this);
                    new frm_message("EACbji7TRvlLlvI+5trTDSKl4DgIuUOHjO681Ktd41ko6ZQkzDATbB1pw2HSWOrpPmGXhqUxF1PsJlCa9aiDHw==", this);
                    return;
                }
                if (_r == null)
                {
                    new frm_message("qXfVmzRmhooa+9rbZWE6S+FRjIofbfNSMXQEBBimUsXmyP27Ft2P02LwF45Q5udJAAn2B7/vcxmbpQ+FhwmXXw==", this);
                    return;
                }

                // A response with no affected rows shows a message but doesn't stop anything,
                // since this is the last step.
                if (_r.row_affected <= 0)
                {
                    new frm_message("AGnrBSi1lMOxrsmeSrrC400j1uEY3JIVAl9p1cYpl7o=", this);
                }
            }
        }

        // Other names the partials use for members of this file; each forwards in one line.
        private Task GetRetailCard(long _retail_card_id, string _retail_card_barcode, bool allow_apply_discounts) => change_retail_card_id(_retail_card_id, _retail_card_barcode, allow_apply_discounts);
        private Task SwipeCard(long _retail_card_id, string _retail_card_barcode, bool allow_apply_discounts) => change_retail_card_id(_retail_card_id, _retail_card_barcode, allow_apply_discounts);
        private Task LoadRetailCardAsync(long _retail_card_id, string _retail_card_barcode, bool allow_apply_discounts) => change_retail_card_id(_retail_card_id, _retail_card_barcode, allow_apply_discounts);
        /// <summary>
        /// Returns the cardAlgoritms field itself, so apply_promo_bonus reads the field on both
        /// calls.
        /// </summary>
        private Models.Promo.PromoCardSetting2[] get_promo_card_settings() => cardAlgoritms;
        private decimal discount_percent_vlaue(Models.Retail.RetailCard _retail_card) => CalculateFractionCustomsDiscount(_retail_card);
        private void ApplyDiscounts() => Apply_PromoHandler();
        /// <summary>
        /// Null settings and settings without a value model give null, which isn't equal to
        /// non-null, so the filter skips them.
        /// </summary>
        private bool promo_card_setting_filter(Models.Promo.PromoCardSetting2 setting) => setting?.value_model?.one_time_withdrawal != null;

        /// <summary>Enables the card commands while a card is on the sale.</summary>
        private void refresh_card_controls(bool has_card)
        {
            // The remove and card-action commands, in both button and menu form, all follow the
            // same flag.
            button_remove_card.Enabled = has_card;
            ItemRemoveCard.Enabled = has_card;
            btnCardAction.Enabled = has_card;
            bbiCardAction.Enabled = has_card;
        }

        /// <summary>Shows the customer's purchases panel when there are purchases; null hides it.</summary>
        private void refresh_customer_panel(Models.RetailCustomers.RetailCustomer_ItemPurchases[] purchases)
        {
            // Replacing null with an empty array keeps itemPurchases non-null after this call, and
            // a length of 0 hides the panel.
            itemPurchases = purchases ?? new Models.RetailCustomers.RetailCustomer_ItemPurchases[0];
            pnlCustomerPurchases.Visible = itemPurchases.Length > 0;
        }

        /// <summary>Reads the bonus balance of the sale's card from the hub and shows it.</summary>
        private async Task refresh_promo_remainder_value()
        {
            // When doc_sale is null, the first comparison gives null <= 0, which is false. The
            // second then gives null == null, which is true, so the label is cleared without an
            // API call.
            if (doc_sale?.retail_card_id <= 0 || doc_sale?.retail_card_promo_program == null)
            {
                lblPromoBalance.Text = "";
                return;
            }
            var _persistent = new PersistentRetail();
            var _api = new PromoBonusApi(ref _persistent, ref A);
            var remainder = await _api.GetRemainderAsync(doc_sale.retail_card_id, doc_sale.retail_card_promo_program.id);
            // An API message or a null result blanks the label instead of leaving an older balance
            // shown.
            if (!string.IsNullOrWhiteSpace(_api.GetMessageOut()) || remainder == null)
            {
                lblPromoBalance.Text = "";
                return;
            }
            // The balance is shown with the value's default formatting, with no rounding.
            lblPromoBalance.Text = string.Format("{0}", remainder.value);
        }

        /// <summary>Reads the card's customer (fields and addresses) from the hub onto the sale's card.</summary>
        private void get_remote_retail_customer(Models.Retail.RetailCustomer customer)
        {
            // Blocks on .Result, so change_retail_card_id calls this method inside Task.Run rather
            // than on the UI thread.
            var _api = new HubApi.RetailCustomerApi(ref A);
            var found = _api.Get(new Models.RetailCustomers.RetailCustomerGet { ids = new long[] { customer.id } }).Result;
            // When the hub returns nothing, the customer object keeps its current values.
            if (found == null || found.Length == 0)
                return;
            // Copies only full_name and main_phone from the first match onto the object passed in,
            // which is the sale card's own customer, so the sale sees the values at once.
            customer.full_name = found[0].full_name;
            customer.main_phone = found[0].main_phone;
        }
        // End of the other names.
    }
}

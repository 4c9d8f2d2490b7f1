/*
 * Runs the retail sale screen of frm_rmk, working on the shared document `doc`. It sets the header
 * labels, reloads the document's stock-operation rows into the receipt grid and recomputes totals
 * without storno rows. It adds items by id, by barcode or by scanned marking code, and computes a
 * card's discount percent from promo settings, including a recurring-holiday date check. Every
 * successful add runs the same sequence: AddStockOperation, then Apply_PromoHandler, then
 * init_table_RMK with the returned row key, so the grid shows promo-adjusted amounts and refocuses
 * the new row. Short forwarding members at the end map other names onto these methods.
 */
using DevExpress.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Timers;
using System.Windows.Forms;

namespace SybeTo.Forms
{
    public partial class frm_rmk : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Builds the header and captions from `doc`. Sale wording is set first and then
        /// overwritten when the document is a return, which also turns the title maroon.
        /// </summary>
        private void init_labels()
        {
            string s_Doc = Global.Languages.GetValue("Документ");
            lblDocTitle.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            string s_OrderAccounting = Global.Languages.GetValue("Учет заказа");

            btn_sale.Text = Global.Languages.GetValue("Провести") + " / F4";


            b5LwYlI1Wj.Caption = Global.Languages.GetValue("Найти долг по заказам");
            if (doc.is_return)
            {
                s_Doc = Global.Languages.GetValue("Возврат");
                lblDocTitle.ForeColor = System.Drawing.Color.Maroon;
                s_OrderAccounting = Global.Languages.GetValue("Учет возврата");
                btn_sale.Text = Global.Languages.GetValue("Провести") + " / F4";
                b5LwYlI1Wj.Caption = Global.Languages.GetValue("Найти долг по возвратам");
            }
            // The title reads as document word, status, code label and code, then price type,
            // joined by ": " and " - " and upper-cased as a whole.
            lblDocTitle.Text = (s_Doc + ": " + doc.status_name + " - " + Global.Languages.GetValue("Код") + ": " + doc.code + " - " + doc.price_type_name).ToUpper();

            // D7cntyOAMI starts hidden and is shown when the document has a delivery order, a
            // seller, or both.
            D7cntyOAMI.Visible = false;
            if (doc.doc_order_delivery_id > 0)
            {
                FnqnWWyafs.Text = s_OrderAccounting;
                D7cntyOAMI.Visible = true;
            }
            else
            {
                FnqnWWyafs.Visible = false;
            }

            // A seller also shows D7cntyOAMI, so that group stays visible for a seller-only
            // document even though the delivery-order branch did not run.
            if (doc.seller != null)
            {
                w0vnA3xwjL.Text = doc.seller.name;
                Mb2nTa1sdc.Visible = true;
                D7cntyOAMI.Visible = true;
            }
            else
            {
                Mb2nTa1sdc.Visible = false;
            }

            // KRbwQMUpOs gets the order or return accounting caption whatever the branches above
            // chose for visibility.
            KRbwQMUpOs.Text = s_OrderAccounting;
        }

        /// <summary>
        /// Reloads every row of `doc` into the grid, recomputes the totals and refocuses a row.
        /// With `_sale_document` set, it focuses the row whose key matches. Otherwise it focuses
        /// the first row.
        /// </summary>
        private void init_table_RMK(string _sale_document = null)
        {
            SybeTo.Persistents.Retail.PersistentRetail pp = new Persistents.Retail.PersistentRetail();

            Models.Retail.StockOperation[] table = pp.GetStockOperations_TMP(doc.uuid, false);
            // On a read error the grid, totals and buttons keep their previous state, because the
            // method returns before touching them.
            if (pp.ErrorNo > 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(new Models.Errors.Error(pp.ErrorNo, pp.ErrorDescription).ToString());
                return;
            }

            // Keeps the freshly read table in so_vps (see the forwarder below) before binding it.
            Fill_ZetImportDate(table);

            this.Monitor_group.BeginUpdate();
            // The focused-row handler is detached while the data source is swapped and the
            // secondary grid form is fed, then reattached, so rebinding does not fire it with a
            // half-updated screen.
            gridViewSale.FocusedRowChanged -= gvRMK_FocusedRowChanged;
            this.Monitor_group.DataSource = table;
            this.Monitor_group.EndUpdate();

            if (frm_StockOperationsRetailOrder_GridData != null)
            {
                frm_StockOperationsRetailOrder_GridData.SetGridData(table);
            }

            gridViewSale.FocusedRowChanged += gvRMK_FocusedRowChanged;

            // VhGOkTQmfH is enabled only when the table is non-null and has at least one row.
            VhGOkTQmfH.Enabled = System.ArrayOpr.NotNullAndHasLength(table);
            WorkTime(true);

            // The quantity-control element appears only for delivery-order documents, and only
            // when the cash setting allows it.
            if (doc.doc_order_delivery_id > 0)
            {
                E2gwJmLe2a.Visible = SybeTo.Global.Settings.Setting.cash_settings.OrderDeliveryQuantityControl;
            }
            else { E2gwJmLe2a.Visible = false; }

            ////////////////////Расчитать сумму и скидку
            SumDiscountAmount = 0;
            // Storno rows are left out of both totals. For example, rows of 100, a stornoed 50 and
            // its -50 reversal add up to 100 here.
            SumDiscountAmountWithoutScore = 0;
            foreach (Models.Retail.StockOperation row in table)
            {
                if (!row.has_storno && string.IsNullOrWhiteSpace(row.storno_uuid))
                {
                    //Добавить строку к сумме !!!СТОРНО не учитывается
                    SumDiscountAmount = SumDiscountAmount + row.amount;

                    //Расчитать без учета скидок
                    SumDiscountAmountWithoutScore = SumDiscountAmountWithoutScore + row.amount2;
                }

            }
            // The recomputed totals are written back into the in-memory document.
            doc.amount = SumDiscountAmount;
            doc.amount_without_discount = SumDiscountAmountWithoutScore;

            //// Блокировка кнопки подсчета бонусов, если сумма документа не положительная
            if (doc.retail_card_id > 0)
            {
                // The bonus button needs both a linked card and a positive total. A return or an
                // empty sale with a card leaves it disabled.
                if (SumDiscountAmount > 0)
                {
                    BwBwsdWdJJ.Enabled = true;
                }
                else
                {
                    BwBwsdWdJJ.Enabled = false;
                }
            }
            else
            {
                BwBwsdWdJJ.Enabled = false;
            }

            // "# ##0.##" puts a literal space before the last three integer digits and keeps up to
            // two decimals, so 1234.5 shows as "1 234.5" with the culture's decimal separator.
            lblTotal.Text = SumDiscountAmount.ToString("# ##0.##");

            LY4rDGtmB4.Text = SumDiscountAmountWithoutScore.ToString("# ##0.##");

            // Discount shown is the undiscounted sum minus the discounted total. For example, 1200
            // − 1000 gives 200.
            UW2r2ucpBS.Text = ((SumDiscountAmountWithoutScore - doc.amount)).ToString("# ##0.##");


            if (frm_StockOperationsRetailOrder_GridData != null)
            {
                frm_StockOperationsRetailOrder_GridData.SetTotalData(LY4rDGtmB4.Text, UW2r2ucpBS.Text, lblTotal.Text);
            }

            // The key is upper-cased before LocateByValue. If the row is already focused, setting
            // the same handle would not raise a focus change, so Select_Row is called directly
            // instead.
            if (!string.IsNullOrWhiteSpace(_sale_document))
            {
                int index_row = gridViewSale.LocateByValue(colRowKey.FieldName, _sale_document.ToUpper()); //не важно какая колонка , т.к./ выдает ошибку если поиск по числовой колонке

                if (gridViewSale.FocusedRowHandle != index_row)
                {
                    gridViewSale.FocusedRowHandle = index_row;
                    gridViewSale.ClearSelection();
                    gridViewSale.SelectRow(gridViewSale.FocusedRowHandle);
                }
                else
                {
                    Select_Row(index_row);
                }
            }
            else
            {
                //Установка фокуса + обновление 
                Select_Row(0);
            }
        }

        /// <summary>
        /// Public entry for adding an item by id. The item is read with price type 0 only to learn
        /// whether it has a composition. A composed item opens frm_item_search for the parent, and
        /// the chosen component's id replaces `_item_id`. Cancelling that dialog shows error 3054
        /// and adds nothing.
        /// </summary>
        public void Public_AddandGetStockOperation(long _item_id)
        {
            SybeTo.Persistents.Retail.PersistentRetail pp = new Persistents.Retail.PersistentRetail();

            Models.Retail.Item _item = pp.GetItemById(_item_id, 0);
            if (_item == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(new Models.Errors.Error(1009, string.Format("ошибка загрузки: номенклатура: {0}", _item_id)).ToString());
                return;
            }
            if (_item.has_child)
            {
                //Номенклатура с составом
                frm_item_search _form = new frm_item_search(ref signalR, null, null, false, 0, _item.id);

                if (_form.ShowDialog(this) == DialogResult.OK)
                {
                    _item_id = _form.id_;
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(new Models.Errors.Error(3054, "").ToString());
                    return;
                }
            }

            // Called without quantity or barcode, so the barcode is resolved and the quantity left
            // at its default inside.
            AddandGetStockOperation(_item_id);
        }

        /// <summary>
        /// Adds one item to `doc` and refreshes the screen. The barcode is taken from the argument
        /// first, then the item's base barcode, then the first entry of its barcode list, otherwise
        /// it stays empty. The item is read with the document's price type, so its price check
        /// matches the sale.
        /// </summary>
        private void AddandGetStockOperation(long _item_id, decimal _quantity = 0, string _barcode = "")
        {
            string _labeltoken = "";

            SybeTo.Persistents.Retail.PersistentRetail pp = new Persistents.Retail.PersistentRetail();
            Models.Retail.Item _item = pp.GetItemById(_item_id, doc.price_type_id);
            if (_item == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(new Models.Errors.Error(1009, string.Format("ошибка загрузки: номенклатура: {0}", _item_id)).ToString());
                return;
            }

            //Определение штрихкода
            string _item_barcode = _barcode;
            if (string.IsNullOrWhiteSpace(_item_barcode))
            {
                _item_barcode = _item.base_barcode;
            }


            if (string.IsNullOrWhiteSpace(_item_barcode))
            {
                System.Collections.Generic.List<Models.Retail.Barcode> _item_barcodes = pp.GetItemBarcodesList(_item.id);
                if (_item_barcodes.Count > 0)
                {
                    _item_barcode = _item_barcodes[0].value;
                }
            }


            // A non-positive price blocks the add unless the cash setting
            // AllowSalesReturnsWithoutSetPrice is on.
            if (_item.price <= 0 && !SybeTo.Global.Settings.Setting.cash_settings.AllowSalesReturnsWithoutSetPrice)
            {
                new frm_message(new Models.Errors.Error(3055, _item.name).description, this);
                return;
            }
            // Marked items need a marking code from frm_item_label. The code is trimmed and
            // compared exactly with the labels of non-storno rows. A match blocks the add, and a
            // marked item always goes in with quantity 1.
            if (_item.is_labeled)
            {
                //Ввод / сканирование маркированного кода
                frm_item_label _form = new frm_item_label(_item);

                if (_form.ShowDialog(this) == DialogResult.OK)
                {
                    _labeltoken = _form.edit_token.Text.Trim();

                    // Relies on the grid holding the StockOperation array bound by init_table_RMK.
                    foreach (Models.Retail.StockOperation row in (Models.Retail.StockOperation[])gridViewSale.DataSource)
                    {
                        if (!row.has_storno && string.IsNullOrWhiteSpace(row.storno_uuid))
                        {
                            if (!string.IsNullOrWhiteSpace(row.label))
                            {
                                if (row.label == _labeltoken)
                                {
                                    new frm_message(new Models.Errors.Error(3008, "Такая КиЗ уже есть в продаже").description, this);
                                    return;
                                }

                            }
                        }
                    }

                    _quantity = 1;
                }
                else
                {
                    // Cancelling the marking-code dialog shows error 3045 and nothing is added.
                    DevExpress.XtraEditors.XtraMessageBox.Show(new Models.Errors.Error(3045, "").ToString());
                    return;
                }
            }

            Models.Retail.StockOperationAdd _add_param = new Models.Retail.StockOperationAdd
            {
                document_uuid = doc.uuid,
                item_id = _item_id,
                barcode = _item_barcode,
                label = _labeltoken,
                price_type_id = doc.price_type_id
            };

            // A quantity of 0 or less leaves the model's quantity unset, so the StockOperationAdd
            // default applies.
            if (_quantity > 0)
            {
                _add_param.quantity = _quantity;
            }

            // AddStockOperation returns the new row's key. That key is passed on to focus the row
            // after reload.
            string _sale_document = pp.AddStockOperation(_add_param);

            if (pp.ErrorNo > 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(new Models.Errors.Error(pp.ErrorNo, pp.ErrorDescription).ToString());
                return;
            }

            if (!string.IsNullOrWhiteSpace(_sale_document))
            {
                // Promotions run before the reload so the grid and totals show the recalculated
                // amounts.
                Apply_PromoHandler();
                init_table_RMK(_sale_document);
            }
        }

        /// <summary>
        /// Scanner path for marked items, where barcode and label come from the scan and no dialog
        /// is shown. It rejects unmarked items, then duplicate labels, then non-positive prices, in
        /// that order, and always adds quantity 1.
        /// </summary>
        private void scanner_AddItemByLabel(long _item_id, string _barcode, string _label)
        {
            SybeTo.Persistents.Retail.PersistentRetail pp = new Persistents.Retail.PersistentRetail();
            Models.Retail.Item _item = pp.GetItemById(_item_id, doc.price_type_id);
            if (_item == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(new Models.Errors.Error(1009, string.Format("ошибка загрузки: номенклатура: {0}", _item_id)).ToString());
                return;
            }

            if (!_item.is_labeled)
            {
                // This message uses only the error description, while other errors here show the
                // whole error text.
                DevExpress.XtraEditors.XtraMessageBox.Show(new Models.Errors.Error(3008, _item.name + " — не является маркированным.").description);
                return;
            }

            //Проверить на дублирование КиЗ в продаже
            foreach (Models.Retail.StockOperation row in (Models.Retail.StockOperation[])gridViewSale.DataSource)
            {
                if (!row.has_storno && string.IsNullOrWhiteSpace(row.storno_uuid))
                {
                    if (!string.IsNullOrWhiteSpace(row.label))
                    {
                        if (row.label == _label)
                        {
                            new frm_message(new Models.Errors.Error(3008, "Такая КиЗ уже есть в продаже").description, this);
                            return;
                        }
                    }
                }
            }

            if (_item.price <= 0 && !SybeTo.Global.Settings.Setting.cash_settings.AllowSalesReturnsWithoutSetPrice)
            {
                new frm_message(new Models.Errors.Error(3055, _item.name).description, this);
                return;
            }

            Models.Retail.StockOperationAdd _add_param = new Models.Retail.StockOperationAdd
            {
                document_uuid = doc.uuid,
                item_id = _item_id,
                barcode = _barcode,
                label = _label,
                price_type_id = doc.price_type_id,
                quantity = 1
            };

            string _sale_document = pp.AddStockOperation(_add_param);

            if (pp.ErrorNo > 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(new Models.Errors.Error(pp.ErrorNo, pp.ErrorDescription).ToString());
                return;
            }

            if (!string.IsNullOrWhiteSpace(_sale_document))
            {
                Apply_PromoHandler();
                init_table_RMK(_sale_document);
            }
        }

        /// <summary>
        /// Writes a new quantity to one row by its key. It neither re-runs promotions nor reloads
        /// the grid itself, and on error it only shows the message.
        /// </summary>
        private void txt_rmk_edit_barcode(string _sale_document, decimal _qty)
        {
            SybeTo.Persistents.Retail.PersistentRetail pp = new Persistents.Retail.PersistentRetail();
            pp.EditStockOperation_Row(_sale_document, _qty, -1, -1);
            if (pp.ErrorNo > 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(new Models.Errors.Error(pp.ErrorNo, pp.ErrorDescription).ToString());
                return;
            }
        }

        /// <summary>
        /// Resets the customer-card panel to placeholders: a dash for the name, "0 ₽" in both bonus
        /// fields, cleared extra info and Na8nSqOsG0 hidden.
        /// </summary>
        private void init_card_data()
        {
            //Фамилия Имя
            AsSr950jD0.Text = "—";

            //Бонусы, Накопленно
            BgqrHilLSZ.Text = string.Format("{0} ₽", 0);
            J1SwyBEHaA.Text = string.Format("{0} ₽", 0);

            //Доп. инфо
            initInfoCards(null);
            Na8nSqOsG0.Visible = false;
        }

        /// <summary>
        /// Recalculates promotions for `doc` on the database side behind an overlay. Without a card
        /// the promo id is 0, and the document's discount percent is passed either way. Errors are
        /// shown but not returned, and the finally block closes the overlay even if the call
        /// throws.
        /// </summary>
        private void Apply_PromoHandler()
        {
            DevExpress.XtraSplashScreen.IOverlaySplashScreenHandle handle = null;
            SybeTo.Persistents.Retail.PersistentRetail pp = new Persistents.Retail.PersistentRetail();
            try
            {
                handle = show_work_time();

                long _promo_id = 0;
                if (doc.retail_card != null)
                {
                    _promo_id = doc.retail_card.promo_id;
                }

                pp.PromoHandler(doc.uuid, _promo_id, doc.discount_percent);
                if (pp.ErrorNo > 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(new Models.Errors.Error(pp.ErrorNo, pp.ErrorDescription).ToString());
                }
            }
            finally
            {
                CloseSplash(handle);
            }
        }

        /// <summary>
        /// Returns the card's total discount percent by summing promo settings of
        /// `doc.retail_card_promo_program`. The general discount is always added. The birthday
        /// extra counts only when it is active and today is the customer's birthday. The holiday
        /// extra counts only when Check_holiday_enrollment_Today is true. For example, 5 general
        /// plus 3 birthday gives 8.
        /// </summary>
        private decimal CalculateFractionCustomsDiscount(Models.Retail.RetailCard _retail_card)
        {
            /////////начать расчет карты, по стандартам из бэкенда
            SybeTo.Persistents.Retail.PersistentRetail pp = new Persistents.Retail.PersistentRetail();
            // The settings are stored before the error check, so a failed read still replaces
            // cardAlgoritms with whatever GetPromoCardSettings2 returned.
            Load_PromoCardSettings2(pp.GetPromoCardSettings2(null, new long[] { doc.retail_card_promo_program.id }, null, true));
            if (pp.ErrorNo > 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(new Models.Errors.Error(pp.ErrorNo, pp.ErrorDescription).ToString());
                return 0;
            }

            // No settings, or an error above, gives 0 rather than a partial sum.
            if (!System.ArrayOpr.NotNullAndHasLength(promoCardSetting2)) { return 0; }
            decimal discount_percent = 0;

            foreach (Models.Promo.PromoCardSetting2 model in promoCardSetting2)
            {
                // Keys are matched against the Promo1_Key member names as strings.
                if (model.key == Models.Promo.Promo1_Key.general_settings.ToString())
                {
                    discount_percent = discount_percent + model.value_model.general_settings.discount;
                }
                else if (model.key == Models.Promo.Promo1_Key.birthday_enrollment.ToString())//День рождения = сегодня
                {
                    if (_retail_card.customer.is_birthday_today && model.value_model.birthday_enrollment.active)
                    {
                        discount_percent = discount_percent + model.value_model.birthday_enrollment.extra_discount;
                    }
                }
                else if (model.key == Models.Promo.Promo1_Key.holiday_enrollment.ToString())//Праздник или его кратность
                {
                    if (Check_holiday_enrollment_Today(model.value_model.holiday_enrollment))
                    {
                        discount_percent = discount_percent + model.value_model.holiday_enrollment.extra_discount;
                    }
                }
            }
            /////////закончить расчет карты, по стандартам из бэкенда

            return discount_percent;
        }

        /// <summary>
        /// Tells whether today, taken from the local database, is the holiday start date or falls
        /// an exact whole number of periods after it. A period value of zero or less always gives
        /// false.
        /// </summary>
        private bool Check_holiday_enrollment_Today(Models.Promo.PromoCardSetting_HolidayEnrollment model)
        {
            SybeTo.Persistents.Retail.PersistentRetail pp = new Persistents.Retail.PersistentRetail();
            if (model.period_value > 0)
            {
                System.DateTime currentDate = pp.GetLocalDbCurrentDate();

                // DateTime equality compares ticks, so both dates must carry the same time of day
                // to match.
                if (model.start_date_obj == currentDate)
                {
                    return true;
                }
                else
                {
                    short period = model.period_value;
                    System.DateTime startDate = model.start_date_obj;
                    // DateIteration starts at DateTime.MinValue, so the loop runs at least once.
                    // Each pass then steps forward one period from the previous value until it
                    // reaches or passes today.
                    System.DateTime DateIteration = new System.DateTime();

                    bool is_first_iteration = true;
                    // With a start date after today, the first step already lies past today, the
                    // loop ends and the result is false. For example, with a two-week period the
                    // dates tested are start+14, start+28 and so on.
                    while (currentDate > DateIteration)
                    {
                        switch (model.period_type_enum)
                        {
                            case Models.Promo.PromoCardSetting_Period.app_day:
                                if (is_first_iteration)
                                {
                                    DateIteration = startDate.AddDays(period);
                                    is_first_iteration = false;
                                }
                                else
                                {
                                    DateIteration = DateIteration.AddDays(period);
                                }
                                break;
                            case Models.Promo.PromoCardSetting_Period.app_week:
                                if (is_first_iteration)
                                {
                                    DateIteration = startDate.AddDays(period * 7);
                                    is_first_iteration = false;
                                }
                                else
                                {
                                    DateIteration = DateIteration.AddDays(period * 7);
                                }
                                break;
                            // Months chain from the previous result, so a start on the 31st that
                            // lands on a 30-day month stays on the 30th for later steps.
                            case Models.Promo.PromoCardSetting_Period.app_month:
                                if (is_first_iteration)
                                {
                                    DateIteration = startDate.AddMonths((int)period);
                                    is_first_iteration = false;
                                }
                                else
                                {
                                    DateIteration = DateIteration.AddMonths((int)period);
                                }
                                break;
                            case Models.Promo.PromoCardSetting_Period.app_year:
                                if (is_first_iteration)
                                {
                                    DateIteration = startDate.AddYears((int)period);
                                    is_first_iteration = false;
                                }
                                else
                                {
                                    DateIteration = DateIteration.AddYears((int)period);
                                }
                                break;
                            // An unknown period type ends the check with false instead of looping.
                            default:
                                return false;
                        }
                        if (DateIteration == currentDate)
                        {
                            return true;
                        }
                    }
                }

            }

            return false;
        }

        // Other names the partials use for members of this file; each forwards in one line.
        private void RefreshDocSale_OnCaret(string _sale_document) => init_table_RMK(_sale_document);
        private void RefreshDocSale() => init_table_RMK();
        private void ReloadRetailStockOpr(string _sale_document) => init_table_RMK(_sale_document);
        private void stockAddItem(long _item_id, decimal _quantity, string _barcode) => AddandGetStockOperation(_item_id, _quantity, _barcode);
        private void AddItemToDocSale(long _item_id, decimal _quantity, string _barcode) => AddandGetStockOperation(_item_id, _quantity, _barcode);
        /// <summary>
        /// Reading and loading promo settings both use the one field cardAlgoritms, so the discount
        /// loop sees exactly what was just loaded.
        /// </summary>
        private Models.Promo.PromoCardSetting2[] promoCardSetting2 => cardAlgoritms;
        private void Load_PromoCardSettings2(Models.Promo.PromoCardSetting2[] settings) => cardAlgoritms = settings;
        /// <summary>
        /// so_vps ends up holding the last table read by init_table_RMK.
        /// </summary>
        private void Fill_ZetImportDate(Models.Retail.StockOperation[] table) => so_vps = table;
        private void DrawCashChequeDeliveryOrder(string _sale_document) => init_table_RMK(_sale_document);
        private void SetStockBalanceView() => init_table_RMK();
        /// <summary>
        /// Refreshing the card only resets the panel to placeholders through init_card_data.
        /// </summary>
        private void RefreshRetailCard() => init_card_data();

        /// <summary>
        /// Puts a sale on the screen: it becomes the current sale, and the labels and the receipt grid
        /// are filled from it. A null sale (a failed read) leaves the screen as it was.
        /// </summary>
        private void LoadDocSale(Models.Retail.DocSale sale)
        {
            if (sale == null)
                return;
            current_docsale = sale;
            init_labels();
            init_table_RMK();
        }

        /// <summary>
        /// Reads the sale with this uuid from the database and puts it on the screen; a read error is
        /// shown and the screen is left as it was.
        /// </summary>
        private void ReloadDocSale(string _sale_uuid)
        {
            SybeTo.Persistents.Retail.PersistentRetail pp = new Persistents.Retail.PersistentRetail();
            Models.Retail.DocSale sale = pp.GetDocSale(_sale_uuid, "");
            if (pp.ErrorNo > 0)
            {
                new frm_message(new Models.Errors.Error(pp.ErrorNo, pp.ErrorDescription), this);
                return;
            }
            LoadDocSale(sale);
        }
        /// <summary>
        /// These three names, Print included, only reread the sale and redraw labels and grid
        /// through ReloadDocSale.
        /// </summary>
        private void ReloadSession(string _sale_uuid) => ReloadDocSale(_sale_uuid);
        private void ResetCashDocId(string _sale_uuid) => ReloadDocSale(_sale_uuid);
        private void Print(string _sale_uuid) => ReloadDocSale(_sale_uuid);
        // End of the other names.
    }
}

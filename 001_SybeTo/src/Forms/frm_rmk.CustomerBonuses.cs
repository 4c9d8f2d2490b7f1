using DevExpress.Data.Mask;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTreeList.Columns;
using SybeTo.Models;
using SybeTo.Models.Errors;
using SybeTo.Models.Promo;
using SybeTo.Models.Retail;
using SybeTo.Models.RetailCustomers;
using SybeTo.Models.VCR;
using SybeTo.Persistents.Retail;
using SybeTo.Persistents.VCR;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SybeTo.Forms
{
    public partial class frm_rmk : DevExpress.XtraEditors.XtraForm
    {
        #region Покупки покупателя

        /// <summary>
        /// Обновляет список покупок покупателя по выбранной карте.
        /// </summary>
        private void ReloadCustomerPurchases()
        {
            // Запрос списка покупок покупателя.
            LoadCustomerPurchases(CurrentSale().retail_card.customer.id);
        }

        #endregion

        #region Снять

        /// <summary>
        /// Нажатие на кнопку "Снять".
        /// </summary>
        private async void WithdrawBonuses()
        {
            // Есть ли право на снятие бонусов.
            PersistentRetail persistent = new PersistentRetail(); // Класс для работы с базой данных.
            // Если операции запрещены...
            if (!persistent.CheckPermission(PersistentRetail.PermissionEnum.prms_retail_cash_manual_bonus_withdraw)) // Есть ли право на "Фискальный регистратор >> Выполнить операцию начисления и списания бонусов".
            {
                // The error text comes from the permission check itself, so the cashier sees why
                // the operation was refused.
                new frm_message(new Error(persistent.ErrorNo, persistent.ErrorDescription), this); // Сообщение об ошибке.
                // Without the right, the amount form is never opened.
                return; // Заканчиваем выполнение метода.
            }

            // Если карта есть...
            if (CurrentSale().retail_card_id > 0 && CurrentSale().retail_card != null)
            {
                // Форма запроса суммы для снятия бонусов.
                frm_promo_bonus_withdraw form = new frm_promo_bonus_withdraw(CurrentSale().amount); // Сумма продажи.
                // Если нажали "Нет"...
                if (form.ShowDialog() == DialogResult.Cancel)
                    return; // Заканчиваем выполнение метода.

                // Запрос подтверждения снятия бонусов.
                frm_message_yes_no formYesNo = new frm_message_yes_no(String.Format("Снять бонусов: {0}?", form.value_)); // Форма с запросом.
                // Если нажали "Нет"...
                if (formYesNo.DialogResult != DialogResult.Yes)
                    return; // Заканчиваем выполнение метода.

                // Отображаем SplashScreen.
                IOverlaySplashScreenHandle handle = OverlaySplashScreenStart();
                // The splash screen is closed in finally, so it goes away even when the withdrawal
                // call throws. The sale total and the recalculation change only when that call
                // returns true.
                try
                {
                    // Если удалось провести транзакцию...
                    if (await RetailCustomerWithdrawBonusesAsync(form.value_)) // Записать факт снятия бонусов.
                    {
                        // Добавляем к снятию бонусов сумму снятия.
                        CurrentSale().promo_withdraw += form.value_; // Сумма снятия бонусов.

                        // Пересчитываем продажу.
                        RecalculateSale(false, form.value_, true);
                    }
                }
                finally
                {
                    // Закрываем SplashScreen.
                    OverlaySplashScreenStop(handle);
                }
            }
        }


        #endregion

        #region Список покупок покупателя

        /// <summary>
        /// Запрашивает и отображает список покупок покупателя.
        /// </summary>
        /// <param name="_customer_id">Код покупателя.</param>
        private async void LoadCustomerPurchases(long _customer_id)
        {
            // Скрываем панель с покупками.
            Action hidePanel = () => pnlCustomerPurchases.Visible = false;
            // The panel is hidden before the request starts. A customer without purchases, or a
            // failed request, therefore leaves it hidden instead of showing the previous
            // customer's list.
            if (InvokeRequired)
                Invoke(hidePanel);
            else
                hidePanel();

            // Запрос покупок.
            RetailCustomer_Purchase_Request request = new RetailCustomer_Purchase_Request()
            {
                customer_id = _customer_id,
                operating_cash_id = PosSettings.GetOperatingCashId()
            };
            // The shared API client is passed by reference, so this client works with the same
            // connection object the form holds.
            RetailCustomersClient client = new RetailCustomersClient(ref apiClient);
            // This awaits the request on the calling context. The panel helpers still check
            // InvokeRequired, so the method also works when it is called from another thread.
            RetailCustomer_ItemPurchases[] purchases = await client.GetItemPurchasesAsync(request);

            // Если покупки получены без ошибок...
            if (client.GetErrorNo() == 0 && string.IsNullOrWhiteSpace(client.GetErrorDescription()) && ArrayOpr.NotNullAndHasLength(purchases))
            {
                // Отображаем покупки.
                Action showPanel = () =>
                {
                    // The list is filled before the panel is made visible, so the cashier never
                    // sees the panel with stale rows.
                    ShowCustomerPurchases(purchases);
                    // The panel is shown only when there is no error number, the error text is
                    // empty and at least one purchase came back.
                    pnlCustomerPurchases.Visible = true;
                };
                // Controls may be touched only on the thread that created them, so this work is
                // marshalled when needed.
                if (InvokeRequired)
                    Invoke(showPanel);
                else
                    showPanel();
            }
        }

        #endregion

        #region Бонусный баланс по карте

        /// <summary>
        /// Запрашивает бонусный баланс по выбранной карте.
        /// </summary>
        /// <returns>Бонусный баланс.</returns>
        private async Task<decimal> LoadPromoBonusesRemainderAsync()
        {
            // Запрос баланса.
            PersistentRetail persistent = new PersistentRetail();
            // The persistent object and the API client are passed by reference, and the promo
            // client works through them.
            PromoClient client = new PromoClient(ref persistent, ref apiClient);
            // This reads the card's id and promo_id, so retail_card must be set before this is
            // called.
            PromoBonusesRemainder remainder = await client.GetBonusesRemainderAsync(CurrentSale().retail_card.id, CurrentSale().retail_card.promo_id);

            // Если есть сообщение об ошибке...
            if (!string.IsNullOrWhiteSpace(client.GetErrorDescription()))
            {
                // A message is shown for an error, but execution goes on, so the balance label is
                // still refreshed below.
                new frm_message(client.GetErrorDescription(), this); // Сообщение об ошибке.
            }

            // Если баланс не получен...
            if (remainder == null)
            {
                // A missing balance is replaced with a new default object. The label and the sale
                // then show that default value instead of failing on null.
                remainder = new PromoBonusesRemainder();
            }

            // Отображаем баланс.
            lblPromoBalance.Text = string.Format("{0}", remainder.value);
            // The balance is stored on the sale as well as shown, so later steps that read
            // promo_balance see the same number as the label.
            CurrentSale().promo_balance = remainder.value;
            // Callers get the same value that was written to the label and to the sale.
            return remainder.value;
        }

        #endregion

        #region Информация об остатках бонусов

        /// <summary>
        /// Информация об остатках бонусов.
        /// </summary>
        /// <param name="_doc_sale">Код чека.</param>
        private async void PromoCardBonusesRemainder(string _doc_sale)
        {
            // Запись в базу данных.
            PersistentRetail persistent = new PersistentRetail();

            // Запрос списка проданных товаров.
            LoadDocSale(persistent.GetDocSale(_doc_sale, "")); // Информация о продаже.
            // Если есть сообщение об ошибке...
            if (persistent.ErrorNo > 0)
            {
                // Выводим сообщение об ошибке.
                XtraMessageBox.Show(new Error(persistent.ErrorNo, persistent.ErrorDescription).ToString());
                // When the sale cannot be loaded, the cells, card, recalculation flag and payments
                // are all left untouched.
                return; // Заканчиваем выполнение метода.
            }

            // Подготавливаем ячейки с результатом.
            PrepareBonusCells(); // Бонусы.

            // Если есть выбранная карта...
            if (CurrentSale().retail_card_id > 0)
            {
                // Запрос информации по карте.
                await LoadRetailCardAsync(CurrentSale().retail_card_id, "", false);
            }
            // Если карты нет...
            else
            {
                // A sale without a card must not keep the purchase list of a card loaded earlier.
                pnlCustomerPurchases.Visible = false;
            }

            // Выполняется сразу после перерасчёта.
            SetRecalculated(true);

            // The return button follows the loaded sale, so it is enabled only for a sale loaded
            // for a return.
            btnReturn.Enabled = CurrentSale().is_return; // Загружена продажа на возврат.

            // Записываем бонусы в ячейку.
            ShowBonusesRemainder(); // Информация об остатках бонусов.

            // Отображаем платежи.
            ShowPayments(null); // Суммы платежей.
            // Если продажа выбрана для оплаты...
            if (CurrentSale().status == SaleStatus.Paying)
            {
                // Информация об оставшейся сумме, которую нужно оплатить.
                ShowRemainingAmount(true);
            }
            else
            {
                // Открываем ячейки для начала операций с платежами.
                OpenPaymentCells();
            }
        }

        #endregion

        #region Изображение

        /// <summary>
        /// Отображает изображение товара.
        /// </summary>
        /// <param name="_item_id">Код товара.</param>
        private async void ShowItemImage(long _item_id)
        {
            // Если товар не выбран...
            if (_item_id <= 0)
            {
                // Скрываем изображение.
                picItemImage.Hide();

                // Если работаем по API...
                if (ApiDisplay() != null)
                {
                    // Передаём изображение в API.
                    ApiDisplay().SetImage(null);
                }
                // Clearing the external display image keeps it in step with the hidden picture on
                // the form.
                return; // Заканчиваем выполнение метода.
            }

            // Запись в базу данных.
            PersistentRetail itemPersistent = new PersistentRetail();

            // Информация об изображении.
            ItemImage image_info = await Task.Run(() => itemPersistent.GetItemImage(_item_id, true)); // Информация о файле изображения товара.
            // Если произошла ошибка...
            if (itemPersistent.ErrorNo > 0)
            {
                // Выводим сообщение об ошибке.
                XtraMessageBox.Show(new Error(itemPersistent.ErrorNo, itemPersistent.ErrorDescription).ToString());
                // Скрываем изображение.
                picItemImage.Hide();

                // Если работаем по API...
                if (ApiDisplay() != null)
                {
                    // Передаём изображение в API.
                    ApiDisplay().SetImage(null);
                }
                // On a read error the picture is hidden and the display cleared, the same as when
                // there is no image.
                return; // Заканчиваем выполнение метода.
            }

            // Если сервер ничего не прислал вместо изображения товара...
            if (image_info == null)
            {
                // Скрываем изображение.
                picItemImage.Hide();

                // Если работаем по API...
                if (ApiDisplay() != null)
                {
                    // Передаём изображение в API.
                    ApiDisplay().SetImage(null);
                }
                // No image record means the item has no picture, which is not treated as an error.
                return; // Заканчиваем выполнение метода.
            }
            // Если сервер ничего не прислал вместо изображения товара...
            if (image_info.file == null)
            {
                // Скрываем изображение.
                picItemImage.Hide();

                // Если работаем по API...
                if (ApiDisplay() != null)
                {
                    // Передаём изображение в API.
                    ApiDisplay().SetImage(null);
                }
                // A record without file bytes is handled like a missing image. This also keeps a
                // null array away from the MemoryStream constructor.
                return; // Заканчиваем выполнение метода.
            }
            // A Bitmap built from a stream needs that stream for as long as the image lives, so
            // the MemoryStream is left open here. Any exception from decoding the bytes lands in
            // the catch, which hides the picture just like the other failure paths.
            try
            {
                // Отображаем изображение.
                picItemImage.Image = new Bitmap(new MemoryStream(image_info.file));
                picItemImage.Show();

                // Если работаем по API...
                if (ApiDisplay() != null)
                {
                    // Передаём изображение в API.
                    ApiDisplay().SetImage(picItemImage.Image);
                }
            }
            catch (Exception error)
            {
                // Выводим сообщение об ошибке.
                XtraMessageBox.Show(new Error(3008, error.Message).ToString());
                // Скрываем изображение.
                picItemImage.Hide();

                // Если работаем по API...
                if (ApiDisplay() != null)
                {
                    // Передаём изображение в API.
                    ApiDisplay().SetImage(null);
                }
            }
        }

        #endregion
    }

}

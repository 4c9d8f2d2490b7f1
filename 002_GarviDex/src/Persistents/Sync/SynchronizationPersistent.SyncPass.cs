/*
 * Runs one synchronization pass for a desk and blocks the calling thread until the pass ends. Sync
 * first checks the desk status held on the DeskInfoForSync object passed in, then logs in if no
 * session ID is stored. It then calls a fixed chain of step methods of this class, each on the
 * thread pool and awaited with Wait before the next begins. The steps share the ErrorNo and
 * ErrorDescription fields, and each is checked right after it returns. Progress text goes out
 * through ShowMessage and failures through OnError. OnFinish marks the end of every pass that gets
 * past the desk checks without throwing.
 */
using System;
using System.Data.SqlClient;
using System.Timers;
using System.Threading.Tasks;
using FirebirdSql.Data.FirebirdClient;
using GarviDex.Models.SYS;
using GarviDex.Persistents.Api.Auth;

namespace GarviDex.Persistents.Sync
{
    internal partial class SynchronizationPersistent
    {
        /// <summary>
        /// The argument is typed object and cast to DeskInfoForSync at each use, so an object of
        /// any other type fails with InvalidCastException at the first cast, and a null argument
        /// throws on the first member read. The method returns nothing and reports only through its
        /// events.
        /// </summary>
        public void Sync(object _DeskInfoForSync)
        {
            // This method only reads first_desk_checked_ and never sets it, so while the flag
            // stays false, every pass repeats this extra check.
            if (!((GarviDex.Models.SYS.DeskInfoForSync)_DeskInfoForSync).first_desk_checked_)
            {
                DeskPersistent _DeskPersistent = new DeskPersistent();
                // The next test reads desk_status_error_ from the passed object, not from this
                // call's return value, which is discarded.
                _DeskPersistent.CheckOwnDesk_ReturnStatus(false);
                // Any nonzero status stops the pass before login, including 4000, which is not
                // retried on this path and is reported through OnError.
                if (((GarviDex.Models.SYS.DeskInfoForSync)_DeskInfoForSync).desk_status_error_ != 0)
                {
                    // The empty string is the message argument, so only the code is reported here.
                    // The step failures later in the method send a built text instead.
                    OnError?.Invoke(((GarviDex.Models.SYS.DeskInfoForSync)_DeskInfoForSync).desk_status_error_, "");
                    return;
                }
            }
            

            // This runs on every pass, including one that just went through the first check above.
            // A status of 4000 gets one more desk check; every other nonzero status is reported
            // through OnError and ends the pass.
            if (((GarviDex.Models.SYS.DeskInfoForSync)_DeskInfoForSync).desk_status_error_ != 0)
            {
                // Only 4000 is treated as recoverable. For example, a status of 4000 leads to the
                // retry below, while 1 or -1 reach the else branch and end the pass.
                if (((GarviDex.Models.SYS.DeskInfoForSync)_DeskInfoForSync).desk_status_error_ == 4000)
                {
                    // A fresh DeskPersistent is created for the retry, as in the first check, so
                    // nothing from an earlier instance carries over.
                    DeskPersistent _DeskPersistent = new DeskPersistent();
                    _DeskPersistent.CheckOwnDesk_ReturnStatus(false);
                    // The status is still 4000 after the retry, so the pass ends quietly with an
                    // offline message through ShowMessage, not through OnError. Note that OnFinish is not called on
                    // this path or on the earlier status returns, unlike on every later exit.
                    if (((GarviDex.Models.SYS.DeskInfoForSync)_DeskInfoForSync).desk_status_error_ == 4000)
                    {
                        ShowMessage?.Invoke("Оффлайн");
                        return;
                    }
                }
                else
                {
                    // The status code is forwarded unchanged through the same OnError event that
                    // later carries step error codes, so a receiver can tell the two kinds apart
                    // only by value.
                    OnError?.Invoke(((GarviDex.Models.SYS.DeskInfoForSync)_DeskInfoForSync).desk_status_error_, "");
                    return;
                }
                
            }

            // Execution reaches here with status 0, or after a retry that left a value other than
            // 4000; any such value, zero or not, goes on without being tested again.
            // IsNullOrWhiteSpace makes a null, empty or spaces-only ID trigger a login, while any
            // other stored ID skips authentication and is not checked here.
            if (String.IsNullOrWhiteSpace(Global.Settings.Session.ID))
            {
                var _PersistentAuth = new PersistentAuth();
                // Wait blocks the calling thread until Auth_Login finishes. An exception thrown
                // inside it comes back from Wait wrapped in an AggregateException, which this
                // method does not catch, so no event fires on that path. The same holds for every
                // step call below.
                Task.Run(_PersistentAuth.Auth_Login).Wait();

                // The login result is read from the PersistentAuth instance's own ErrorNo, not
                // from this class's field. Only values above zero count as failure, so zero or a
                // negative number lets the pass go on.
                if (_PersistentAuth.ErrorNo > 0)
                {
                    // The text puts the code in parentheses before the description; for ErrorNo 7
                    // and description "timeout" it ends with "(7) timeout".
                    OnError?.Invoke(_PersistentAuth.ErrorNo, "Ошибка при авторизации (" + _PersistentAuth.ErrorNo.ToString() + ") " + _PersistentAuth.ErrorDescription);
                    OnFinish?.Invoke();
                    return;
                }
                // This message is sent only when a login took place; a pass with a stored session
                // goes straight to the data steps.
                ShowMessage?.Invoke("Аутентификация закончена");
            }




            // Everything from here through ItemCurrentQuantity forms a linear chain. Each step
            // starts only after the previous one has finished and passed its ErrorNo check, so the
            // order of the calls below is the order in which the tables are processed.
            ShowMessage?.Invoke("Синхронизация данных начата");
            // From here on every step reports through the shared ErrorNo and ErrorDescription
            // fields and is checked right after it returns. So each step must clear or overwrite
            // ErrorNo on success; a value left over from an earlier step would stop the next
            // check. On any failure OnError gets the code and a message, then OnFinish is called, and the
            // pass returns. The same pattern is used on every failure path from here on.
            Task.Run(BeginSync).Wait();

            if (ErrorNo > 0)
            {
                // Each failure text has three parts joined by newline characters: a line naming
                // the stage, ErrorDescription, and a closing line. A receiver therefore gets three
                // lines, or more if the description itself contains line breaks.
                OnError?.Invoke(ErrorNo, "На этапе синхронизации данных произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Настройки конфигурации начата");
            // This method never writes ErrorNo or ErrorDescription itself and only reads them
            // after each step. A failing step must therefore set ErrorNo above zero for the chain
            // to stop; a failure left at zero or below passes the check, and the next step runs.
            Task.Run(SettingConfiguration).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки настроек конфигурации произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Настройки фирмы начата");
            // Each stage has its own ShowMessage text and its own OnError text next to the call.
            // When a step is added, moved or renamed, both texts need to change along with the
            // call, or progress and errors will name the wrong stage.
            Task.Run(FirmSettings).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки параметров фирмы произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Язык начата");
            Task.Run(Language).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки языка программы произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Перевод начата");
            Task.Run(Translation).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки перевода программы произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Пользователи начата");
            // User runs immediately before UserPermission, so a failure in User ends the pass
            // before any permission step starts.
            Task.Run(User).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки пользователей произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Разрешения пользователей начата");
            // Once UserPermission passes, the chain moves on to the currency, price type, cash
            // operation and payment tables, in that order.
            Task.Run(UserPermission).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки пользовательских разрешений произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Валюты начата");
            Task.Run(Currency).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки валютной таблицы произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Тип цены начата");
            Task.Run(PriceType).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки типы цен произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }


            ShowMessage?.Invoke("Кассовые операции начата");
            Task.Run(OperatingCash).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки типы кассовых операций произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Таблица платежей начата");
            Task.Run(PaymentType).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки таблицы платежей произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Цвет начата");
            Task.Run(Color).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки таблицы цветов произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Бренд начата");
            Task.Run(Brand).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки таблицы брендов произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Отдел начата");
            Task.Run(Department).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки таблицы отделов произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Размерная сетка начата");
            Task.Run(SizeChart).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "При обработке таблицы размеров произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Производитель начата");
            Task.Run(Producer).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки таблицы производителей произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Страна начата");
            Task.Run(Country).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки таблицы стран произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Единица начата");
            Task.Run(Unit).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки таблицы единиц измерения произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Ставка НДС начата");
            Task.Run(TaxVat).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки ставки НДС произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Группа товаров начата");
            // ItemGroup, Item, Barcode and ItemPrice follow one another here. A failure at any of
            // them leaves every later step unrun in this pass, including all the uploads and
            // EndSync.
            Task.Run(ItemGroup).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки группы товаров произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Карт. товары начата");
            Task.Run(Item).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки таблицы товаров в карточке произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Штрихкод начата");
            Task.Run(Barcode).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки таблицы штрих-кодов произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Док. Цены начата");
            Task.Run(ItemPrice).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки процедуры цены произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            // Only a value of exactly true enables the image step. When it is skipped, ErrorNo
            // still holds the value left by ItemPrice, which the check above has already accepted.
            if (Global.Settings.Setting.synchronization.DownloadItemImage==true)
            {
                ShowMessage?.Invoke("Картинка начата");
                // ItemImage is the only step whose call depends on a setting; every other step in
                // the chain runs on each pass that reaches it.
                Task.Run(ItemImage).Wait();

                if (ErrorNo > 0)
                {
                    OnError?.Invoke(ErrorNo, "На этапе обработки таблицы с изображениями товара произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                    OnFinish?.Invoke();
                    return;
                }
            }

            // ItemLastCost runs whether or not images were downloaded, right after the optional
            // block.
            ShowMessage?.Invoke("Закупочная цена начата");
            Task.Run(ItemLastCost).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки таблицы закупочными ценами произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Группа Клиентов начата");
            Task.Run(RetailCustomerGroup).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки таблицы групп покупателей произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Карт. Клиенты начата");
            // RetailCustomerGroup runs immediately before RetailCustomer, and RetailCardGroup
            // immediately before RetailCard, so in each pair the group step has passed its check
            // before the member step starts.
            Task.Run(RetailCustomer).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки таблицы покупателей произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Группа карт начата");
            Task.Run(RetailCardGroup).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки таблицы групп дисконтных карт произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Карт. Карта начата");
            Task.Run(RetailCard).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки таблицы дисконтных карт произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Ретил возвратов начата");
            Task.Run(RetailReturnReason).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки таблицы возвратных причин произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Карт. Программа начата");
            // PromoCardProgram, PromoCardSetting and Promo_ProgramStock run in this fixed order
            // and are the last three download steps.
            Task.Run(PromoCardProgram).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки таблицы дисконтных карт - программа произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Карт. Настройка начата");
            Task.Run(PromoCardSetting).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки таблицы дисконтных карт - настройка произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Карт. Программа - товары начата");
            Task.Run(Promo_ProgramStock).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе обработки таблицы дисконтных карт - программа товары произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            // These two messages mark the switch from the download steps above to the upload steps
            // below; they are sent back to back with no call between them.
            ShowMessage?.Invoke("Загрузка данных завершена");
            ShowMessage?.Invoke("Выгрузка данных");

            ShowMessage?.Invoke("Док. Сессия начата");
            // The upload steps use the same failure handling as the downloads. A failure here
            // stops the pass only after every download step has already completed.
            Task.Run(DocCashSession).Wait();
            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе выгрузки сессии произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Док. Чеки начата");
            // DocRetailSale starts only after DocCashSession has passed its check, and the
            // operations, payments and quantities uploads follow in that order.
            Task.Run(DocRetailSale).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе выгрузки чеков произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Док. Ретил операция начата");
            Task.Run(RetailOperation).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе выгрузки ретил операций произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Док. Рег. Инв. начата");
            Task.Run(DocRetailPayment).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе выгрузки платежей произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            ShowMessage?.Invoke("Док. Остатки начата");
            // ItemCurrentQuantity is the last upload step; once it passes, EndSync is the only
            // step left.
            Task.Run(ItemCurrentQuantity).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "На этапе выгрузки остатков товаров произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            // EndSync runs only when every earlier step has succeeded. Its failure is reported in
            // the same way as the other steps, through OnError and OnFinish.
            Task.Run(EndSync).Wait();

            if (ErrorNo > 0)
            {
                OnError?.Invoke(ErrorNo, "При завершении синхронизации произошла ошибка\n" + ErrorDescription + "\nВыполняется откат к последней точке восстановления.");
                OnFinish?.Invoke();
                return;
            }

            // This message is sent only after EndSync has passed its check. It therefore marks a
            // pass in which every step ran, apart from ItemImage when the image setting is off.
            ShowMessage?.Invoke("Синхронизация завершена");
            // On success OnFinish is called once, after the final message, in the same way as on each
            // failure exit after login.
            OnFinish?.Invoke();
        }
    }
}

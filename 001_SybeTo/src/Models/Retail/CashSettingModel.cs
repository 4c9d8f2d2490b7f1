using System;

namespace SybeTo.Models.Retail
{
    /// <summary>
    /// Each default below comes from an initializer, so a freshly built instance already holds it
    /// before any stored settings are applied.
    /// </summary>
    public class CashSettingModel
    {
        /// <summary>
        /// ushort, so the duration cannot be negative. The default is 12 hours.
        /// </summary>
        public ushort SessionDuration { get; set; } = 12; // Длительность кассовой смены в часах
        public ushort ScanItemQuantityNums { get; set; } = 1; // Количество символов приводящее к изменению номенклатуры
        public bool AllowSync { get; set; } // Разрешить синхронизацию
        public bool CloseSessionOnClosingApp { get; set; } = true; // Закрывать сессию своевременно - при получении команды
        public bool AddItemsInOneRow { get; set; } = true; // Добавление новых однотипных номенклатур в одну строку
        public bool ShowReturnReason { get; set; } // Выводить причину возврата
        public bool WithOutPayment { get; set; } // Активность безнала
        public StartupType startup_type { get; set; } // Тип вкл ПО: обычный; ожидание перед включением; через 
        public int startup_delay { get; set; } = 0; // Задержка запуска ПО (сек)
        /// <summary>
        /// Only code inside this class can set this value, and none here does, so it stays true.
        /// </summary>
        public bool connect_to_tcp { get; private set; } = true; // Необходимо ли подключаться к TCP
        /// <summary>
        /// Built when each instance is constructed from the running machine's 32-bit Program Files
        /// folder, so the value differs between machines.
        /// </summary>
        public string cs_path { get; set; } = $@"{Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86)}\WelvoBex\" + $"cs.json";
        public ActAfterRestoringEnum ActAfterRestoring { get; set; } = ActAfterRestoringEnum.Cancel; // Действие после восстановления документа
        public bool ShowItemImage { get; set; } = true; // Отображать картинку номенклатуры
        public ItemImagePositionEnum ItemImagePosition { get; set; } // Позиция картинки номенклатуры
        /// <summary>
        /// Starts at 1, while ItemImagePosition takes its enum's zero value.
        /// </summary>
        public int ItemImageSize { get; set; } = 1; // Размер картинки номенклатуры
        public bool AllowGetOrderDeliveries { get; set; } = true; // Разрешить проводить документы по заказному в розничных чеках
        public bool AddOrderDeliveryContentToCheque { get; set; } = true; // Разрешить добавлять строки документа из розницы в текущий чек
        public bool OrderDeliveryQuantityControl { get; set; } // Контроль фактического количества и остатков из заказа поставщика
        /// <summary>
        /// Zero by default, so no inaccuracy is allowed unless this is set.
        /// </summary>
        public decimal OrderDeliveryQuantityInaccuracy { get; set; } // Погрешность количества в заказе поставщика
        public bool OrderDeliveryPrintDocInfoOnGet { get; set; } = true; // Выводить информацию о документе в фискальный чек при получении заказа покупателя через розницу
        public bool CloseReceiptIfNotEnoughInStock { get; set; } = true; // Закрыть розничный документ если на количества товаров по розничному документу недостаточно для погашения заказа поставщику
        public bool AllowSalesReturnsWithoutSetPrice { get; set; } = true; // Разрешить производить возврат без указания цены продажи
        public bool SwitchKeyboardLayout { get; set; } = true; // Переключать раскладку клавиатуры
        public long last_sale_no { get; set; } // Номер последней продажи

        /// <summary>
        /// The next sale number: last_sale_no raised by one (kept with the cash settings).
        /// </summary>
        public long LastSaleNo()
        {
            return ++last_sale_no;
        }

    }
}

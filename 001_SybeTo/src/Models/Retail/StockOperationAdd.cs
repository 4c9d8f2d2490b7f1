namespace SybeTo.Models.Retail
{
    /// <summary>
    /// Request to add one line to the receipt named by document_uuid. Unlike StockOperation, it
    /// carries the item as an id and gives the discount per unit rather than per line.
    /// </summary>
    public class StockOperationAdd
    {
        public string document_uuid { get; set; } // uuid документа по схеме, назначается по месту формирования документа
        public long item_id { get; set; } // Товар
        public decimal quantity { get; set; } // Количество
        public decimal discount { get; set; } // Скидка на единицу товара
        public long promo_id { get; set; }
        public long order_opr_id { get; set; } // Операция для которой формируется заказ поставщику
        public decimal order_opr_quantity { get; set; } // Количество по заказу поставщику
        public decimal price { get; set; } // Цена продажи
        /// <summary>
        /// It is kept apart from price so the discount can be measured against the price at the
        /// moment of scanning.
        /// </summary>
        public decimal price2 { get; set; } // Цена продажи для расчета скидки - цена на момент пробивки (возможно меняется действиями продавца в чеке)
        public decimal vat_value { get; set; } // Ставка НДС
        public string barcode { get; set; } // Штрихкод присвоенный при продаже (возможно меняется действиями продавца в чеке)
        public string label { get; set; } // Пометка на товар (возможно меняется действиями продавца в чеке)
        public long price_type_id { get; set; } // Тип цены (возможно меняется действиями продавца в чеке)
    }
}

namespace SybeTo.Models.Retail
{
    /// <summary>
    /// Flat copy of a sale line carrying only ids, prices and quantity; price and price2 keep the
    /// same pairing as in StockOperation.
    /// </summary>
    public class StockOperation_ForPromoCheck
    {
        public string uuid { get; set; } // uuid по схеме, назначается по месту формирования документа
        public int order_sort { get; set; } // Сортировка
        public int order { get; set; } // Порядок
        public long promo_id { get; set; }
        public long item_id { get; set; }
        public long item_parent_id { get; set; }
        public long item_group_id { get; set; }
        public decimal price { get; set; }
        public decimal price2 { get; set; }
        public decimal quantity { get; set; } // Количество
        public decimal quantity_canceled { get; set; } // Отменённое количество
        public decimal amounttotal { get; set; } // Сумма строки

    }
}

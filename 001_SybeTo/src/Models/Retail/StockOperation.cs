/*
 * Holds one line of a stock document: an item, its quantity and two prices, with every amount and
 * the discount recomputed on each read. The integer variants store quantity in thousandths and
 * money in hundredths, and item_id is taken from item and left out of JSON.
 */
using System;

namespace SybeTo.Models.Retail
{
    public class StockOperation
    {
        public string uuid { get; set; } // uuid по схеме, назначается по месту формирования документа
        public string storno_uuid { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public long item_id => item == null ? 0 : item.id; // Номенклатура (другое имя)
        public bool has_storno { get; set; }
        public string document_uuid { get; set; } // uuid документа для которого создана операция
        public Item item { get; set; } // Товар
        public short order { get; set; } // Порядок

        public decimal quantity { get; set; } // Количество
        public long quantity_int
        {
            get
            {
                // Math.Round keeps three decimals of the scaled value, then the cast to long drops
                // them, e.g. 1.2345 → 1234.5 → 1234.
                return (long)Math.Round(quantity * 1000, 3);
            }
        }

        public decimal price { get; set; } // Цена
        public long price_int  { get
            {
                // Same truncating cast in hundredths: 12.345 → 1234.5 → 1234.
                return (long)Math.Round(price * 100, 2);
            }
        }
        public decimal price2 { get; set; }
        public long price2_int
        {
            get
            {
                return (long)Math.Round(price2 * 100, 2);
            }
        }

        public decimal amount { get
            {
                // Not stored, so it always follows the current quantity and price.
                return quantity * price;
            }
        }
        public long amount_int
        {
            get
            {
                return (long)Math.Round(amount * 100, 2);
            }
        }

        public decimal amount2
        {
            get
            {
                return quantity * price2;
            }
        }
        public long amount2_int
        {
            get
            {
                return (long)Math.Round(amount2 * 100, 2);
            }
        }

        public decimal discount
        {
            get
            {
                // Positive when price2 exceeds price, e.g. quantity 2, price2 10, price 8 gives 4.
                return amount2 - amount;
            }
        }
        public long discount_int
        {
            get
            {
                // Subtracts the already truncated amounts, so it can differ from discount × 100:
                // amount2 10.005 → 1000 and amount 9.999 → 999 give 1, while discount 0.006 gives
                // 0.
                return amount2_int - amount_int;
            }
        }

        public decimal vat_value { get; set; } // Ставка НДС

        public decimal last_cost { get; set; } // Последняя закупочная цена (на момент операции)
        public long promo_id { get; set; }
        public string promo_name { get; set; }
        public bool has_promo { get; set; }
        public long order_opr_id { get; set; } // Операция для которой формируется заказ поставщику
        public decimal order_opr_quantity { get; set; } // Количество по заказу поставщику

        public string barcode { get; set; } // Штрихкод присвоенный при продаже
        public string label { get; set; } // Памятная метка

    }
}

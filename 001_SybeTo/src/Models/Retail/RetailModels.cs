/*
 * Plain data models for a retail till: users, payment types, reference lists such as colors,
 * brands and countries, units, VAT rates, item groups, items, currencies, price types and item
 * prices. An Item holds its unit, VAT, group and reference entries as objects, while an ItemGroup
 * lists its child groups by id only. Item's display properties fetch localized labels from
 * Global.Languages each time they are read, and setting Item.type also refreshes type_name from
 * the same source.
 */
using System;
using System.Collections.Generic;

namespace SybeTo.Models.Retail
{
    public class UserAuth
    {
        public Int64 id { get; set; }
        public string name { get; set; }
        public string language_code { get; set; } //Код языка пользователя (RUS, ENG и т.д.)
    }

    public class PaymentType
    {
        public Int64 id { get; set; }
        public string name { get; set; }
        public bool is_cash { get; set; }
        public short shortkey { get; set; }
        public Int64 kkm_code { get; set; }
    }
    

    public class Color
    {
        public Int64 id { get; set; }
        public string name { get; set; }
    }

    public class SizeChart
    {
        public Int64 id { get; set; }
        public string name { get; set; }
    }

    public class Brand
    {
        public Int64 id { get; set; }
        public string name { get; set; }
    }

    public class Producer
    {
        public Int64 id { get; set; }
        public string name { get; set; }
    }

   public class Department
   {
        public Int64 id { get; set; }
        public string name { get; set; }
    }

   public class Country
   {
        public Int64 id { get; set; }
        public string name { get; set; }
    }

    

    public class Unit
    {
        public Int64 id { get; set; }
        public string name { get; set; }
        public Int64 kkm_code { get; set; }
        /// <summary>
        /// Nullable, so a unit can exist with no type set; the enum values start at 1, so the
        /// default 0 is not a defined member.
        /// </summary>
        public UnitType? type { get; set; }
        public enum UnitType
        {
            Weight = 1,
            Other = 2,
            Time = 3
        }
    }

    public class TaxVat
    {
        public Int64 id { get; set; }

        public decimal value { get; set; }

        /// <summary>
        /// Computed on every read from value, never stored. A positive rate is multiplied by 100
        /// and rounded to two places, then the cast drops any fraction: 12.5 gives 1250, and 0.123
        /// gives 12.3 and then 12. Zero or a negative value skips the scaling and is only
        /// truncated, so -0.5 gives 0.
        /// </summary>
        public Int64 value_int
        {
            get
            {
                if (value > 0m)
                {
                    return (Int64)Math.Round(value * 100, 2);
                }
                else return (Int64)value;
            }
        }

        public string name { get; set; }

        public bool enabled { get; set; }
    }

    public class ItemGroup
    {
        public Int64 id { get; set; }
        public Int64 parent_id { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Holds ids of child groups, not the groups themselves; resolving them needs a separate
        /// lookup by id.
        /// </summary>
        public List<Int64> children { get; set; }

        /// <summary>
        /// Starting with an empty list lets callers add children without a null check, unless
        /// something assigns null later.
        /// </summary>
        public ItemGroup()
        {
            children = new List<long>();
        }
    }

    public class Item
    {
        /// <summary>
        /// Backing field for type, so the setter can update type_name at the same time.
        /// </summary>
        private ItemType? _type;

        public Int64 id { get; set; }
        public Int64 code { get; set; }
        /// <summary>
        /// Empty when code is 0. Otherwise it wraps the localized label and the number in
        /// parentheses, for example "(&lt;Code label&gt; 42)" for code 42.
        /// </summary>
        public string code_str
        {
            get
            {
                if (code == 0) return "";

                return string.Format("({0} {1})", Global.Languages.GetValue("Code"), code);
            }
        }
        public string name { get; set; }
        public string articul { get; set; }
        /// <summary>
        /// A null, empty or whitespace-only articul yields an empty string rather than a bare
        /// label.
        /// </summary>
        public string articul_str
        {
            get
            {
                if (string.IsNullOrWhiteSpace(articul)) return "";
                return Global.Languages.GetValue("Article") + ": " + articul;
            }
        }
        public string base_barcode { get; set; }
        /// <summary>
        /// Same pattern as articul_str: a blank barcode gives an empty string.
        /// </summary>
        public string base_barcode_str
        {
            get
            {
                if (string.IsNullOrWhiteSpace(base_barcode)) return "";
                return Global.Languages.GetValue("Barcode") + ": " + base_barcode;
            }
        }
        public decimal price { get; set; }
        public Unit unit { get; set; }
        public Unit unit2 { get; set; }
        public int kdt { get; set; }
        public TaxVat vat { get; set; }
        public SizeChart size { get; set; }
        public Color color { get; set; }
        public Brand brand { get; set; }
        public Producer producer { get; set; }
        public Country country { get; set; }
        public Department department { get; set; }
        public ItemGroup group { get; set; }
        public string icps { get; set; }
        public string comission_tin { get; set; }
        public string package_code { get; set; }
        public bool is_labeled { get; set; } //Маркированный товар
        public bool compound { get; set; } //Составной
        public bool has_child { get; set; } //Входит в состав
        public string type_name { get; set; } //имя типа товара
        public enum ItemType
        {
            Item = 1,
            Service = 2
        }
        public ItemType? type
        {
            get { return _type; }
            // Only Item and Service overwrite type_name with a localized name. Null or any other
            // value stores the value and leaves type_name unchanged. In an object initializer, a
            // type_name assigned after type replaces the localized name.
            set
            {
                if (value != null)
                {
                    switch (value)
                    {
                        case ItemType.Item: type_name = Global.Languages.GetValue("Item"); break;
                        case ItemType.Service: type_name = Global.Languages.GetValue("Service"); break;
                    }
                    
                }

                _type = value;
            }
        }
    }

    public class Currency
    {
        public Int64 id { get; set; }
        public int code_num { get; set; }
        public string code_chr { get; set; }
        public string name { get; set; }
        public decimal exchange_rate { get; set; }
        public bool is_base { get; set; }
    }

    public class PriceType
    {
        /// <summary>
        /// The price type a sale takes when its row has none: the till's current one.
        /// </summary>
        public static long GetDefaultPriceTypeId() => Global.Branch.GetPriceTypeId();
        public Int64 id { get; set; }
        public string name { get; set; }
        public decimal round_to { get; set; }
        public decimal markup { get; set; }
        public decimal max_discount { get; set; }
        public Currency currency { get; set; }
    }

    public class ItemPrice
    {
        public Int64 item_id { get; set; }
        public PriceType price_type { get; set; }
        public decimal value { get; set; }
        public DateTime last_update { get; set; }
    }

    public class ItemSearch
    {
        public Int64 id { get; set; }
        /// <summary>
        /// Pairs an item id with its group id only; the item's other data has to be loaded
        /// separately.
        /// </summary>
        public Int64 group_id { get; set; }
    }
}

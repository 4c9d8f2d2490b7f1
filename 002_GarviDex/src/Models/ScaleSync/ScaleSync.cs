/*
 * Models the settings and item rows for scale sync and renders items as text lines in several
 * device formats. ScaleSyncSettArr holds a list of per-scale settings, each choosing a department,
 * price type, unit, ordering and scale type. ItemScaleGet carries the same selection fields as a
 * query, and ItemScale is one item row that formats itself through one method per device.
 * DepartmentScale and PriceTypeScale are plain id and name pairs.
 */
using System;
using System.Collections.Generic;

namespace GarviDex.Models.ScaleSync
{
    public class ScaleSyncSettArr
    {
        long __inc;
        List<ScaleSyncSett> __data;
        public long inc { get { return __inc; } set { __inc = value; } }
        public List<ScaleSyncSett> data { get { return __data; } set { __data = value; } }

        /// <summary>
        /// The constructor fills data with an empty list, so a new instance can be added to
        /// straight away; it only becomes null again if null is assigned explicitly.
        /// </summary>
        public ScaleSyncSettArr()
        {
            data = new List<ScaleSyncSett>();
        }
    }

    public class ScaleSyncSett
    {
        long __id;
        string __name;
        string __path;
        long __department_id;
        long __price_type_id;
        ScaleUnitType __unit_type;
        ScaleOrderType __order_type;
        ScaleOrderDirect __order_direct;
        public long id { get { return __id; } set { __id = value; } }
        public string name { get { return __name; } set { __name = value; } }
        public string path { get { return __path; } set { __path = value; } }
        public long department_id { get { return __department_id; } set { __department_id = value; } }
        public long price_type_id { get { return __price_type_id; } set { __price_type_id = value; } }
        public ScaleUnitType unit_type { get { return __unit_type; } set { __unit_type = value; } }
        public ScaleOrderType order_type { get { return __order_type; } set { __order_type = value; } }
        public ScaleOrderDirect order_direct { get { return __order_direct; } set { __order_direct = value; } }

        /// <summary>
        /// These defaults apply to any instance that is not given other values, including one built
        /// by a deserializer that omits these fields.
        /// </summary>
        int __codepage = 1251;
        public int codepage { get { return __codepage; } set { __codepage = value; } }

        ScaleType __scale_type = ScaleType.ShtrixM;
        public ScaleType scale_type { get { return __scale_type; } set { __scale_type = value; } }

        string __barcode_prefix = "";
        public string barcode_prefix { get { return __barcode_prefix; } set { __barcode_prefix = value; } }
    }

    public class ItemScale
    {
        /// <summary>
        /// The prefix starts as an empty string, so when none is set ToStringDigi writes only the
        /// padded code, for example "000042" for code 42.
        /// </summary>
        string __barcode_prefix = "";
        public string barcode_prefix { get { return __barcode_prefix; } set { __barcode_prefix = value; } }

        int __index;
        string __name;
        decimal __price;
        long __code;
        int __unit_type;
        string __unit_name;
        string __barcodes;

        public int index { get { return __index; } set { __index = value; } }
        public string name { get { return __name; } set { __name = value; } }
        public decimal price { get { return __price; } set { __price = value; } }
        public long code { get { return __code; } set { __code = value; } }
        public int unit_type { get { return __unit_type; } set { __unit_type = value; } }
        public string unit_name { get { return __unit_name; } set { __unit_name = value; } }
        public string barcodes { get { return __barcodes; } set { __barcodes = value; } }

        /// <summary>
        /// Writes index, name, price, code and unit_type back to back with no separator, using
        /// current-culture formatting; for example, 5, "Milk", 1250, 42 and 1 give "5Milk1250421".
        /// </summary>
        public string ToStringShtrixM()
        {
            string ret = string.Format("{0}" + "{1}" + "{2}" + "{3}" + "{4}",
                                        index
                                        , name
                                        , price
                                        , code
                                        , unit_type
                                        );
            return ret;
        }

        /// <summary>
        /// Builds "code;prefix plus six-digit code;price;name". The price is divided by 100 and
        /// rounded to two places with Math.Round's default to-even rule. It is then formatted with
        /// two to five decimals, and any comma becomes a dot. For example, code 42, prefix "21",
        /// price 1234.5 and name "Milk" give "42;21000042;12.34;Milk".
        /// </summary>
        public string ToStringDigi()
        {
            // PadLeft only adds zeros, so a code longer than six digits, such as 1234567, is
            // written in full.
            string ret = string.Format("{0};" + "{1}{2};" + "{3};" + "{4}",
                                        code,
                                        barcode_prefix,
                                        code.ToString().PadLeft(6, '0'),
                                        Math.Round(price / 100m, 2).ToString("#0.00###").Replace(',', '.'),
                                        name
                                        );
            return ret;
        }

        /// <summary>
        /// Writes "code;name;price;code;unit_type;" with a trailing semicolon and the code
        /// appearing twice. Unlike ToStringDigi, the price is neither divided by 100 nor rounded,
        /// and it uses current-culture formatting, so a comma decimal separator stays a comma.
        /// </summary>
        public string ToStringRongta()
        {
            string ret = string.Format("{0};" + "{1};" + "{2};" + "{3};" + "{4};"
                                        , code
                                        , name
                                        , price
                                        , code
                                        , unit_type
                                        );
            return ret;
        }

        ///<summary>
        ///No price spliting required
        ///</summary>
        public string ToStringPriceChecker()
        {
            // Writes "code;name;unit_name;barcodes;price;". The price is rounded to two places by
            // the to-even rule and any comma is turned into a dot, so 12.345 gives "12.34" and
            // 12.5 gives "12.50".
            string ret = string.Format("{0};" + "{1};" + "{2};" + "{3};" + "{4};"
                                        , code
                                        , name
                                        , unit_name
                                        , barcodes
                                        , Math.Round(price, 2).ToString("#0.00###").Replace(',', '.')
                                        );
            return ret;
        }
    }

    /// <summary>
    /// Carries the same selection fields as ScaleSyncSett, except that department_id is nullable
    /// here and barcode_prefix has no default, so it is null until set.
    /// </summary>
    public class ItemScaleGet
    {
        long __price_type_id;
        long? __department_id;
        ScaleUnitType __unit_type;
        ScaleOrderType __order_type;
        ScaleOrderDirect __order_direct;
        ScaleType __scale_type;
        string __barcode_prefix;
        public long price_type_id { get { return __price_type_id; } set { __price_type_id = value; } }
        public long? department_id { get { return __department_id; } set { __department_id = value; } }
        public ScaleUnitType unit_type { get { return __unit_type; } set { __unit_type = value; } }
        public ScaleOrderType order_type { get { return __order_type; } set { __order_type = value; } }
        public ScaleOrderDirect order_direct { get { return __order_direct; } set { __order_direct = value; } }
        public ScaleType scale_type { get { return __scale_type; } set { __scale_type = value; } }
        public string barcode_prefix { get { return __barcode_prefix; } set { __barcode_prefix = value; } }
    }

    public class DepartmentScale
    {
        long __id;
        string __name;
        public long id { get { return __id; } set { __id = value; } }
        public string name { get { return __name; } set { __name = value; } }
    }

    public class PriceTypeScale
    {
        long __id;
        string __name;
        public long id { get { return __id; } set { __id = value; } }
        public string name { get { return __name; } set { __name = value; } }
    }
}

/*
 * Reads, inserts and updates rows of the stock_operations table for a document, building SQL text
 * by concatenation with SqlEscape applied to string values. Reads and single-statement updates go
 * through the class's ExecQuery and ExecSQL helpers. Multi-step writes open their own _daSQL
 * connection, begin a transaction, then commit, or roll back and disconnect on error. Failures
 * copy the connection's error number and description into ErrorNo and ErrorDescription and return
 * null or false, so callers should read those fields after such a result.
 */
using FirebirdSql.Data.FirebirdClient;
using Newtonsoft.Json;
using SybeTo.Global.Settings;
using SybeTo.Models.Retail;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using global = SybeTo.Global.Settings;
using System.Data.SqlClient;

namespace SybeTo.Persistents.Retail
{
    public partial class PersistentRetail
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null stays null, and string concatenation then turns it into an empty
        /// literal ''.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Loads the operations of one document with the joined price type value, unit value and
        /// item name, mapping each row through DataRowToStockOperation; returns null on error or a
        /// null table, and an empty array when no rows match.
        /// </summary>
        public StockOperation[] GetStockOperations_TMP(String _document_uuid, bool exclude_storno = false)
        {
            String _filter_storno = "";

            if (exclude_storno)
            {
                // With exclude_storno, only rows with a positive storno_quantity and a price
                // different from round_to are kept.
                _filter_storno = " AND storno_quantity > 0 AND price - round_to <> 0 ";
            }

            // PrepareQuery is applied only to the SELECT and JOIN text; the WHERE clause and the
            // optional filter are appended after it.
            String qry = PrepareQuery(@"SELECT stock_operations.*, pt.""VALUE"" AS pt_value, u.""VALUE"" AS up_value, items.name AS item_name FROM stock_operations 
                           LEFT JOIN price_types pt ON stock_operations.price_type_id = pt.price_type_id LEFT JOIN units u ON stock_operations.unit_id = u.unit_id
                           LEFT JOIN items ON stock_operations.item_id = items.item_id")
                         + " WHERE stock_operations.document_uuid = '" + SqlEscape(_document_uuid) + "' " + _filter_storno + " ";

            DataTable dt = ExecQuery(qry);
            // ErrorNo is tested before the table, so a failed query returns null even if a table
            // object came back.
            if (ErrorNo > 0) return null;
            if (dt == null) return null;

            List<StockOperation> operations = new List<StockOperation>();

            foreach (DataRow dr in dt.Rows)
            {
                operations.Add(DataRowToStockOperation(dr));
            }

            return operations.ToArray();
        }

        
        /// <summary>
        /// Returns the uuid of the row that received the item: either an existing row whose
        /// quantity was increased, or a newly inserted row. Returns null with ErrorNo set on any
        /// database failure.
        /// </summary>
        public String AddStockOperation(StockOperationAdd model)
        {
            ClearError();

            //коефициента за изчисляване на крайната цена за бройка отчитайки валутата на артикула
            decimal currency_multiplier = 1;
            decimal _quantity = 0;

            // A zero or negative quantity falls back to ScanItemQuantityNums, e.g. quantity 0 with
            // that setting at 1 adds one unit.
            if (model.quantity > 0) _quantity = model.quantity;
            else _quantity = (decimal)Setting.cash_settings.ScanItemQuantityNums;

            SybeTo.Models.Retail.PriceType pt = GetPriceTypeById(model.price_type_id);

            // For a non-base currency the exchange rate scales the stored item price inside the
            // insert, e.g. rate 2 and item_price 10 give 20 before rounding; base currency keeps
            // the multiplier at 1.
            if (!pt.currency.is_base) currency_multiplier = pt.currency.exchange_rate;

            Item _item = GetItemById(model.item_id, model.price_type_id);

            _daSQL tdf = new _daSQL();

            if (!tdf.Connect()) { ErrorNo = tdf.getLastErrorNo(); ErrorDescription = tdf.getLastErrorDescription(); return null; }

            // Merging into one row applies only to unlabeled items when AddItemsInOneRow is on;
            // rows with a negative discount are not merge targets.
            if (Setting.cash_settings.AddItemsInOneRow && !_item.is_labeled)
            {
                DataTable tuples = new DataTable();

                tdf.SetSQL("SELECT uuid FROM stock_operations where stock_operations.item_id=" + String.Format("{0}", model.item_id) + " and (stock_operations.discount>= 0) and stock_operations.document_uuid = '" + SqlEscape(model.document_uuid) + "'");
                tuples = tdf.getDataTable();
                if (tdf.getLastErrorNo() > 0) { ErrorNo = tdf.getLastErrorNo(); ErrorDescription = tdf.getLastErrorDescription(); tdf.Disconnect(); return null; }

                // Zero or several matching rows fall through to the insert path, so existing
                // duplicates lead to yet another row.
                if (tuples.Rows.Count == 1)
                {
                    string UpdateUID = tuples.Rows[0].Field<String>("uuid");

                    if (!tdf.beginTransaction()) { ErrorNo = tdf.getLastErrorNo(); ErrorDescription = tdf.getLastErrorDescription(); tdf.Disconnect(); return null; }

                    // Quantity is increased in SQL against the stored value, e.g. a row holding 2
                    // plus a scanned 1 becomes 3; price columns are left as they were.
                    tdf.SetSQL("UPDATE stock_operations SET quantity = quantity+" + DecimalExtension.ToSQLString(_quantity) + " WHERE uuid = '" + SqlEscape(UpdateUID) + "'");
                    tdf.ExecSQL_NoQuery();

                    if (tdf.getLastErrorNo() != 0)
                    {
                        ErrorNo = tdf.getLastErrorNo();
                        ErrorDescription = tdf.getLastErrorDescription();
                        tdf.RollbackTransaction();
                        tdf.Disconnect();
                        return null;
                    }

                    if (!tdf.commitTransaction()) { ErrorNo = tdf.getLastErrorNo(); ErrorDescription = tdf.getLastErrorDescription(); tdf.RollbackTransaction(); tdf.Disconnect(); return null; }

                    tdf.Disconnect();
                    // The existing row's uuid is returned, not a fresh one.
                    var res = Convert.ToString(UpdateUID);

                    return res;
                }
            }


            if (!tdf.beginTransaction()) { ErrorNo = tdf.getLastErrorNo(); ErrorDescription = tdf.getLastErrorDescription(); tdf.Disconnect(); return null; }


            Guid _uuid = Guid.NewGuid();
            // _columns and _values are parallel lists joined into one INSERT, so entries must stay
            // in the same order; promo_id is appended to both only when positive.
            var _columns = new List<string>
            {
                "uuid",
                "document_uuid",
                "item_id",
                "internal_user_id",
                "parent_uuid",
                "quantity",
                "price",
                "price2",
                "vat_value",
                "barcode",
                "labelu"
            };

            if (model.promo_id > 0)
            {
                _columns.Add("promo_id");
            }

            if (String.IsNullOrWhiteSpace(model.barcode))
            {
                // A blank barcode becomes an empty string before Trim below; this changes the
                // caller's model object.
                model.barcode = "";
            }

            String _vat_value = "0";
            // With USE_ITEM_VAT set to "1", vat_value is a subquery reading the value of the
            // item's VAT group; otherwise the literal 0 is stored.
            if (Setting.firm_setting.ContainsKey("USE_ITEM_VAT") && Setting.firm_setting["USE_ITEM_VAT"] == "1")
            {
                _vat_value = "(SELECT vat_groups.value FROM vat_groups" + String.Format(" WHERE vat_groups.vat_group_id = (SELECT items.vat_group_id FROM items WHERE items.item_id = {0}))", model.item_id);
            }

            // parent_uuid receives the document uuid. price is ROUND(multiplier * item_price *
            // (100 - discount) / 100, round_to), e.g. multiplier 1, item_price 10, discount 15,
            // round_to 2 gives 8.50, while price2 is the same without the discount, 10.00. With no
            // st_items_price row for the item and price type, the subqueries yield NULL.
            var _values = new List<string>
            {
                String.Format("'{0}'", _uuid),
                "'" + SqlEscape(model.document_uuid) + "'",
                model.item_id.ToString(),
                SessionInfo.GetUserId().ToString(),
                "'" + SqlEscape(model.document_uuid) + "'",
                DecimalExtension.ToSQLString(_quantity)??"",
                "(SELECT ROUND(" + DecimalExtension.ToSQLString(currency_multiplier) + " * ip.item_price * (100 - " + DecimalExtension.ToSQLString(model.discount) + ") / 100, " + DecimalExtension.ToSQLString(pt.round_to) + ") FROM price_types pt" + String.Format(" JOIN st_items_price ip ON ip.type_id = pt.price_type_id AND ip.item_id = {0}", model.item_id) + String.Format(" WHERE pt.price_type_id = {0}", model.price_type_id) + ")",
                "(SELECT ROUND(" + DecimalExtension.ToSQLString(currency_multiplier) + " * ip.item_price, " + DecimalExtension.ToSQLString(pt.round_to) + ") FROM price_types pt" + String.Format(" JOIN st_items_price ip ON ip.type_id = pt.price_type_id AND ip.item_id = {0}", model.item_id) + String.Format(" WHERE pt.price_type_id = {0}", model.price_type_id) + ")",
                _vat_value,
                model.barcode.Trim().QuotedStr("'", true),
                model.label.Trim().QuotedStr("'", true)
            };

            if (model.promo_id > 0)
            {
                _values.Add(model.promo_id.ToString());
            }

            tdf.SetSQL("INSERT INTO stock_operations (" + string.Join(", ", _columns) + ") VALUES (" + string.Join(", ", _values) + ")");
            tdf.ExecSQL_NoQuery();

            if (tdf.getLastErrorNo() != 0)
            {
                ErrorNo = tdf.getLastErrorNo();
                ErrorDescription = tdf.getLastErrorDescription();
                tdf.RollbackTransaction();
                tdf.Disconnect();
                return null;
            }
            
            // A failed commit also rolls back and disconnects, so no partial insert is left open.
            if (!tdf.commitTransaction()) { ErrorNo = tdf.getLastErrorNo(); ErrorDescription = tdf.getLastErrorDescription(); tdf.RollbackTransaction(); tdf.Disconnect(); return null; }
            tdf.Disconnect();
            return _uuid.ToString();
        }

        /// <summary>
        /// Inserts all given operations in one transaction; the first failing insert rolls back the
        /// whole batch and returns false, and an empty array commits nothing and returns true.
        /// Prices, VAT and order fields are stored as supplied rather than calculated from price
        /// tables.
        /// </summary>
        public bool AddStockOperations(StockOperationAdd[] model)
        {
            ClearError();

            _daSQL tdf = new _daSQL();

            if (!tdf.Connect()) { ErrorNo = tdf.getLastErrorNo(); ErrorDescription = tdf.getLastErrorDescription(); return false; }

            if (!tdf.beginTransaction()) { ErrorNo = tdf.getLastErrorNo(); ErrorDescription = tdf.getLastErrorDescription(); tdf.Disconnect(); return false; }


            foreach (StockOperationAdd no in model)
            {
                Guid _uuid = Guid.NewGuid();

                // As in the single insert, parent_uuid takes the document uuid and
                // internal_user_id takes the current session user.
                tdf.SetSQL(
                    @"INSERT INTO stock_operations (uuid, document_uuid, item_id, internal_user_id, parent_uuid, quantity, price, price2, order_opr_id, order_opr_quantity, vat_value, barcode, labelu)
    VALUES (" + String.Format("'{0}', '{1}', {2}", _uuid, SqlEscape(no.document_uuid), no.item_id) + String.Format(", {0}", SessionInfo.GetUserId()) + ", '" + SqlEscape(no.document_uuid) + @"', " + no.quantity.ToSQLString() +
@", " + no.price.ToSQLString() + @", " + no.price2.ToSQLString() + @", " + String.Format("{0}", no.order_opr_id) + @", " + no.order_opr_quantity.ToSQLString() +
@", " + no.vat_value.ToSQLString() + @", '" + SqlEscape(no.barcode) + @"', '" + SqlEscape(no.label) + @"')");
                tdf.ExecSQL_NoQuery();
                
                if (tdf.getLastErrorNo() != 0)
                {
                    ErrorNo = tdf.getLastErrorNo();
                    ErrorDescription = tdf.getLastErrorDescription();
                    tdf.RollbackTransaction();
                    tdf.Disconnect();
                    return false;
                }
            }

            if (!tdf.commitTransaction()) { ErrorNo = tdf.getLastErrorNo(); ErrorDescription = tdf.getLastErrorDescription(); tdf.RollbackTransaction(); tdf.Disconnect(); return false; }

            tdf.Disconnect();

            return true;
        }

        /// <summary>
        /// A value of -1 means the column is left unchanged. Quantity is written only when above 0,
        /// price when 0 or more, and price2 only alongside a positive price.
        /// </summary>
        public bool EditStockOperation_Row(String _uuid, decimal _quantity = -1, decimal _price = -1, decimal _price2 = -1)
        {
            ClearError();

            // A positive price without a price2 copies the price into price2 when the row has a
            // positive price type, e.g. _price 12 and price type 3 set both columns to 12.
            if ((_price > 0) && (_price2 == -1))
            {
                String qry1 = "SELECT pt.price_type_id FROM stock_operations so LEFT JOIN price_types pt ON so.price_type_id = pt.price_type_id WHERE so.uuid = '" + SqlEscape(_uuid) + "'";
                DataTable dt = ExecQuery(qry1);

                if (ErrorNo != 0) return false;

                if ((dt != null) && (dt.Rows.Count == 1))
                {
                    // Field<object> returns null for a database NULL, which the next check skips;
                    // the cast then requires the value to be a boxed long.
                    object price_type_id = dt.Rows[0].Field<object>("price_type_id");

                    if ((price_type_id != null) && ((long)price_type_id > 0))
                    {
                        _price2 = _price;
                    }
                }
            }


            List<string> _columns = new List<string>();

            if (_quantity > 0) _columns.Add("quantity");
            if (_price >= 0) _columns.Add("price");
            if ((_price > 0))
            {
                if (_price2 == 0) _columns.Add("price2");
                else if (_price2 > 0) _columns.Add("price2");
            }

            List<string> _values = new List<string>();

            if (_quantity > 0) _values.Add(_quantity.ToSQLString());
            if (_price >= 0) _values.Add(_price.ToSQLString());
            if ((_price > 0))
            {
                // A price2 of 0 stores the new price in price2 rather than zero, e.g. _price 5
                // with _price2 0 sets both to 5.
                if (_price2 == 0) _values.Add(_price.ToSQLString());
                else if (_price2 > 0) _values.Add(_price2.ToSQLString());
            }

            // With no column to change, no SQL runs and ErrorNo is set without a description.
            if (_columns.Count == 0)
            {
                ErrorNo = 3014;
                return false;
            }

            string[] r = new string[_columns.Count];

            for (int i = 0; i < _columns.Count; i++)
            {
                r[i] = _columns[i] + " = " + _values[i];
            }

            // Rows carrying a non-empty autoriser_uuid are not updated, and the result is whatever
            // ExecSQL reports.
            return ExecSQL("UPDATE stock_operations SET " + String.Join(", ", r) + " WHERE uuid = '" + SqlEscape(_uuid) + "' AND (autoriser_uuid IS NULL OR autoriser_uuid = '')");
        }

        /// <summary>
        /// Writes each operation's price in one transaction, skipping operations with has_storno
        /// set or a non-blank storno_uuid; any failed update rolls back all earlier ones.
        /// </summary>
        public bool EditStockOperation_Discount_Price(StockOperation[] model)
        {
            ClearError();

            _daSQL tdf = new _daSQL();

            if (!tdf.Connect()) { ErrorNo = tdf.getLastErrorNo(); ErrorDescription = tdf.getLastErrorDescription(); return false; }


            if (!tdf.beginTransaction()) { ErrorNo = tdf.getLastErrorNo(); ErrorDescription = tdf.getLastErrorDescription(); tdf.Disconnect(); return false; }


            foreach (StockOperation no in model)
            {
                if (!no.has_storno)
                {
                    if (String.IsNullOrWhiteSpace(no.storno_uuid))
                    {
                        tdf.SetSQL("UPDATE stock_operations SET price = " + no.price.ToSQLString() + " WHERE uuid = '" + SqlEscape(no.uuid) + "'");
                        tdf.ExecSQL_NoQuery();

                        if (tdf.getLastErrorNo() != 0)
                        {
                            ErrorNo = tdf.getLastErrorNo();
                            ErrorDescription = tdf.getLastErrorDescription();
                            tdf.RollbackTransaction();
                            tdf.Disconnect();
                            return false;
                        }
                    }
                }
            }

            if (!tdf.commitTransaction()) { ErrorNo = tdf.getLastErrorNo(); ErrorDescription = tdf.getLastErrorDescription(); tdf.RollbackTransaction(); tdf.Disconnect(); return false; }

            tdf.Disconnect();

            return true;
        }

        /// <summary>
        /// Recomputes price for every row of the document with the given price type as ROUND(price2
        /// * (100 ± percent) / 100, round_to), using each row's own round_to; e.g. price2 20 and
        /// percent 10 give 18 as a discount or 22 as a markup. The IIF compares a literal chosen
        /// here, so the sign is fixed before the SQL runs.
        /// </summary>
        public Boolean EditStockOpr_Discount_Percent(String doc_sale_uuid, decimal percent, bool _is_discount, long price_type_id)
        {
            String type_discount = "";
            if (_is_discount)
            {
                type_discount = "discount";
            }
            else
            {
                type_discount = "markup";
            }

            return ExecSQL("UPDATE stock_operations SET price = ROUND(price2 * (100 + IIF('" + type_discount + "' = 'discount', -1, 1) * " + DecimalExtension.ToSQLString(percent) + ") / 100, round_to)" + String.Format(" WHERE price_type_id = {0}", price_type_id) + " AND document_uuid = '" + SqlEscape(doc_sale_uuid) + "' AND (autoriser_uuid IS NULL OR autoriser_uuid = '')");
        }
        /// <summary>
        /// Applies the same percent formula to a single row by uuid, and only when its price type
        /// matches and it carries no autoriser_uuid.
        /// </summary>
        public Boolean EditStockOpr_Row_Discount_Percent(String _uuid, decimal percent, bool _is_discount, long price_type_id)
        {
            String type_discount = "";
            if (_is_discount)
            {
                type_discount = "discount";
            }
            else
            {
                type_discount = "markup";
            }
            return ExecSQL("UPDATE stock_operations SET price = ROUND(price2 * (100 + IIF('" + type_discount + "' = 'discount', -1, 1) * " + DecimalExtension.ToSQLString(percent) + ") / 100, round_to)" + String.Format(" WHERE price_type_id = {0}", price_type_id) + " AND uuid = '" + SqlEscape(_uuid) + "' AND (autoriser_uuid IS NULL OR autoriser_uuid = '')");
        }
    }
}

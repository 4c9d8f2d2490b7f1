using SybeTo.Models.Retail;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace SybeTo.Persistents.Retail
{
    //-----------------------------------------------------------------------------

    // database aspect of items
    public partial class PersistentRetail
    {

        //------------------------------------------------------------------------

        // Find items by its ids
        // returns null && error in case of error and empty list if no items found
        public Item[] GetItems(long[] _ids, long price_type_id)
        {
            if (!_ids.NotNullAndHasLength()) return null;
            //--
            if (price_type_id == 0)
            {
                price_type_id = FBDBConnection.GetDefaultPriceType();
            }
            //--
            string query =
                "select " + ItemSelectFields() +
            " from ITEMS i \n" +
            string.Format("LEFT JOIN ITEM_PRICES p ON p.ITEM_ID = i.ID AND p.PRICE_TYPE_ID = {0} and p.VALID_FROM <= CURRENT_DATE and (p.VALID_TO is NULL or p.VALID_TO > CURRENT_DATE) \n", price_type_id) +
            "LEFT JOIN ITEM_IMAGES x ON x.ITEM_ID = i.ID \n" +
            "LEFT JOIN ITEM_BARCODES b ON b.ITEM_ID = i.ID AND (b.BARCODE_TYPE = "+((int)Models.Basic.Barcode.BarcodeType.EAN_13).ToString() +" OR b.BARCODE_TYPE = "+((int)Models.Basic.Barcode.BarcodeType.EAN_8).ToString() +" ) \n" +
            "LEFT JOIN ITEM_BARCODES br ON br.ITEM_ID = i.ID AND br.BASE = 1 \n" +
            "WHERE " + Mbwk3CH8ky + " AND i.id IN (" + String.Join(",", _ids) + ")";
            //--
            DataTable dt = DBQuery(query);
            //--
            if (ErrorNo > 0)
            {
                // error occured
                return null;
            }
            // DataTable - OK
            // check for null - in case of error
            if (dt == null)
                return null;
            //--
            List<Item> list = new List<Item>();
            foreach (DataRow row in dt.Rows)
            {
                //--
                Item item = ParseItem(row);
                // add to list
                list.Add(item);
            }

            //---
            return list.ToArray();
        }

        //------------------------------------------------------------------------

        // Find item by its ids
        // returns null && error in case of error and empty item if no items found
        public Item GetItemById(long id, long price_type_id)
        {
            Item[] items = this.GetItems(new long[] { id }, price_type_id);
            //--
            if (items == null || items.Length == 0)
            {
                return null;
            }
            //--
            return items[0];
        }

        //------------------------------------------------------------------------

        // search items by given criteria
        public List<ItemSearch> SearchItem(string _search_str, SearchCriteria _criteria, int[] _custom = null)
        {
            // remove spaces 
            if (!string.IsNullOrWhiteSpace(_search_str))
            {
                _search_str = _search_str.Replace(" ", "").ToUpper();
            }
            _search_str = _search_str.Trim();
            //--
            #region Prepare data - mostly predefined
            //--
            // Identificator (by_code) accepts numbers only
            uint code_id;
            string by_code = uint.TryParse(_search_str, out code_id) ? string.Format(" ( i.ID = {0} )", code_id) : "";
            // build quieries
            string[] criterias = new string[]{
                // ? must be 0 index
                "", 
                // by_code
                 by_code,
                // by_name
                "( UPPER(i.NAME) LIKE " +_search_str.QuotedStr() +")",
                "( UPPER(i.FIELD_CODE) " + "LIKE " +_search_str.QuotedStr()+") ",
                "( UPPER(i.FIELD_NAME) "+ "LIKE "+_search_str.QuotedStr(like: true)+")"};
            //--
            // and build a complex search one - for all by_all
            var search_all = new System.Text.StringBuilder("(");
            // Identificator (by_code) searching for numbers only
            uint search_code;
            if (uint.TryParse(_search_str, out search_code))
            {
                search_all.Append(string.Format(" i.ID = {0} OR", search_code));
            }
            search_all.Append("( UPPER(i.NAME) LIKE " + _search_str.QuotedStr() + ")");
            search_all.Append("OR( UPPER(i.FIELD_CODE) " + "LIKE " + _search_str.QuotedStr() + ") ");
            search_all.Append("OR( UPPER(i.FIELD_NAME) " + "LIKE " + _search_str.QuotedStr(like: true) + ")");
            search_all.Append(")");
            // finally define our query
            //--

            #endregion

            // Anyway
            string fullSearch = "";
            if (_criteria == SearchCriteria.Custom)
            {
                if (!_custom.NotNullAndHasLength()) return null;
                //--
                for (int i = 0; i < _custom.Length; i++)
                {
                    if (_custom[i] - 1 == 0)
                    {
                        uint res;
                        // Trying to find numbers only
                        if (uint.TryParse(_search_str, out res))
                        {
                            fullSearch += string.Format(" i.ID = {0}", res);
                            // Add only if not the last row in search
                            if (i < _custom.Length - 1)
                            {
                                fullSearch += " OR ";
                            }
                        }
                    }
                    else
                    {
                        fullSearch += criterias[_custom[i]];
                        // Add only if not the last row in search
                        if (i < _custom.Length - 1)
                        {
                            fullSearch += " OR ";
                        }
                    }
                }
                // A code criterion that the text can't be gives no condition, so the OR left by
                // the criterion before it is dropped.
                if (fullSearch.EndsWith(" OR "))
                    fullSearch = fullSearch.Remove(fullSearch.Length - 4);
            }
            else
            {
                fullSearch = _criteria > SearchCriteria.ByAll ? criterias[(int)_criteria] :
                search_all.ToString();
            }
            //--
            if (string.IsNullOrWhiteSpace(fullSearch)) return null;
            //--
            // Default search mask - Anyway
            string modification = "AND c.is_base=" + (int)Barcode.BaseType.True;
            if (_criteria == SearchCriteria.ByCode)
            {
                modification = "";
            }

            // find items
            DataTable dt = DBQuery(
              "SELECT i.ID , i.GROUP_ID FROM ITEMS i  \n" +
              "LEFT JOIN ITEM_BARCODES c ON c.ITEM_ID = i.ID \n" +
              modification + " WHERE (i.deleted = 0) AND ( " + fullSearch + " ) ");
            //--
            if (ErrorNo > 0)
            {
                // error occured
                return null;
            }
            // DataTable - OK
            // check for null - in case of error
            if (dt == null)
                return null;
            //--
            List<ItemSearch> list = new List<ItemSearch>();
            foreach (DataRow row in dt.Rows)
            {
                //--
                ItemSearch cs = new ItemSearch()
                {
                    id = row.Field<long>("ID"),
                    group_id = row.Field<long>("GROUP_ID"),
                };
                //--add to list
                list.Add(cs);
            }
            return list;
        }

        //------------------------------------------------------------------------

        // Returns barcodes list
        // returns null && error in case of error and empty list if no values found
        public List<Barcode> GetItemBarcodesList(long id)
        {
            // default query
            string query =
                "SELECT * FROM ITEM_BARCODES i " +
                string.Format("WHERE ITEM_ID = {0}", id);
            //--
            DataTable dt = DBQuery(query);
            //--
            if (ErrorNo > 0)
            {
                // error occured
                return null;
            }
            // DataTable - OK
            // check for null - in case of error
            if (dt == null)
                return null;

            List<Barcode> list = new List<Barcode>();
            foreach (DataRow row in dt.Rows)
            {
                //--
                Barcode barcode = new Barcode()
                {
                    id = row.Field<long>("ID"),
                    item_id = id,
                    value = row.Field<string>("VALUE"),
                    base_ = Convert.ToBoolean(row.Field<object>("BASE")),
                };
                //--
                list.Add(barcode);
            }

            //---
            return list;
        }

        //------------------------------------------------------------------------

        // Returns item_group list
        // returns null && error in case of error and empty list if no item groups found
        public List<ItemGroup> GetItemGroupList()
        {
            // Get flattened list
            var dt = DBQuery("SELECT * FROM ITEM_GROUPS");
            if (ErrorNo > 0)
            {
                // error occured
                return null;
            }
            // DataTable - OK
            // check for null - in case of error
            if (dt == null)
                return null;

            // Convert data table into hierarchy list
            var list = new List<ItemGroup>();

            // Create list
            foreach (DataRow row in dt.Rows)
            {
                //--
                ItemGroup item = new ItemGroup()
                {
                    id = row.Field<long>("ID"),
                    parent_id = row.Field<long>("PARENT_ID"),
                    name = row.Field<string>("NAME"),
                    //--
                };
                //--
                list.Add(item);
            }

            // Cycle through list and add children to appropriate parents
            foreach (var item in list)
            {
                var children = list.FindAll(f => item.id == f.parent_id);
                // Add children to parent
                if (children != null && children.Count > 0)
                {
                    foreach (var child in children)
                    {
                        item.children.Add(child.id);
                    }
                }
            }
            //--
            return list;
        }

        //------------------------------------------------------------------------

        // Find item by its ids
        // returns null && error in case of error and empty list if no ids found
        public Dictionary<long, bool> FindItems(long[] _item_ids)
        {
            // Find items
            var dt = DBQuery("SELECT id FROM ITEMS where ID in (" + string.Join(",", _item_ids) + ")");
            if (ErrorNo > 0)
            {
                // error occured
                return null;
            }
            // DataTable - OK
            // check for null - in case of error
            if (dt == null)
                return null;
            //--
            Dictionary<long, bool> res = new Dictionary<long, bool>();
            foreach (DataRow row in dt.Rows)
            {
                //--
                res.Add(row.Field<long>("id"), true);
            }
            //--
            return res;
        }

        //------------------------------------------------------------------------

        public ItemImage GetItemImage(long _item_image, bool _load_data = false)
        {
            // Empty string needed for reading data from file storage into array - result
            var blob = "";
            if (_load_data)
            {
                blob = " bf.BLOB, ";
            }
            var dt = DBQuery("SELECT bf.ID, " + blob + " bf.ITEM_ID, bf.WIDTH, bf.HEIGHT, bf.SIZE, bf.LAST_UPDATE " +
                      "FROM ITEM_IMAGES bf " + string.Format("WHERE bf.item_id = {0}", _item_image));
            //--
            if (ErrorNo > 0)
            {
                // error occured
                return null;
            }
            // DataTable - OK
            // check for null - in case of error
            if (dt == null)
                return null;
            //--
            if (dt.Rows.Count < 1) return null;
            var row = dt.Rows[0];
            var item = new ItemImage()
            {
                id = row.Field<long>("ID"),
                item_id = row.Field<long>("ITEM_ID"),
                width = row.Field<int>("WIDTH"),
                height = row.Field<int>("HEIGHT"),
                size = row.Field<int>("SIZE"),
                last_update = row.Field<DateTime>("LAST_UPDATE"),
            };
            //--
            if (_load_data)
            {
                // load blob into buffer
                item.file = row.Field<byte[]>("BLOB");
            }
            //--
            return item;
        }
        //--
        //------------------------------------------------------------------------

        // Stock information for item
public decimal GetItemCurrentQuantity(long item_id)
        {
            // Negative, if not enough quantity
            var query = "SELECT i.quantity - IFNULL(i.blocked_quantity,0) AS quantity " +
            "FROM ITEMS_QUANTITIES i " +
            string.Format("WHERE i.item_id = {0} AND i.warehouse_id = {1}", item_id, FBDBConnection.GetCurrentStocksId());
            // get data table
            var dt = DBQuery(query);
            // check error
            if (ErrorNo > 0)
            {
                // error occured
                return 0;
            }
            // DataTable - OK
            // check for null - in case of error
            if (dt != null && dt.Rows.Count > 0)
            {
                // return result
                return dt.Rows[0].Field<decimal>("quantity");
            }
            return 0;
        }
        //------------------------------------------------------------------------

        // returns return reasons
        public RetailReturnReason[] GetReturnReason()
        {
            DataTable dt = DBQuery("SELECT * FROM RETAIL_RETURN_REASONS rg \n");
            if (ErrorNo > 0)
            {
                // error occured
                return null;
            }
            // DataTable - OK
            // check for null - in case of error
            if (dt == null)
                return null;
            //--
            List<RetailReturnReason> list = new List<RetailReturnReason>();
            foreach (DataRow row in dt.Rows)
            {
                //--
                RetailReturnReason item = new RetailReturnReason()
                {
                    id = row.Field<long>("ID"),
                    name = row.Field<string>("NAME"),
                    description = row.Field<string>("DESCRIPTION"),
                };
                //--
                list.Add(item);
            }

            return list.ToArray();
        }

        //------------------------------------------------------------------------

        // returns list of cash operations
        public CashOperation[] GetCashOperations(DateTime? start_date = null, DateTime? end_date = null)
        {
            // prepare local parameters
            string start = "";
            string end = "";
            // get start date
            if (start_date == null)
            {
                start = " NULL ";
            }
            else
            {
                start = string.Format(" '{0:yyyy-MM-dd HH:mm:ss}' ", start_date);
            }
            // get end date
            if (end_date == null)
            {
                end = " NULL ";
            }
            else
            {
                end = string.Format(" '{0:yyyy-MM-dd HH:mm:ss}' ", end_date);
            }

            string query = "SELECT c.ID, c.\"DATE\", t.ID as PAYMENT_TYPE_ID, t.NAME as PAYMENT_TYPE_NAME, c.\"VALUE\" \n" +
                           ",c.CASH_OPERATION_TYPE_ID\n" +
                           ",o.NAME as CASH_OPERATION_TYPE_NAME \n" +
      "FROM CASH_OPERATIONS c \n" +
      "LEFT JOIN PAYMENT_TYPES t ON t.ID = c.PAYMENT_TYPE_ID \n" +
      "LEFT JOIN CASH_OPERATION_TYPES o ON o.ID = c.CASH_OPERATION_TYPE_ID \n" +
      "WHERE c.MACHINE_ID = " + FBDBConnection.GetMachineId() + " AND " +
      string.Format("c.EMPLOYEE_ID = {0} ", FBDBConnection.GetEmployeeId()) +
      "AND c.\"DATE\" BETWEEN " + start + " AND " + end + " \n";
            // get data table
            var dt = DBQuery(query);
            // check error
            if (ErrorNo > 0)
            {
                // error occured
                return null;
            }
            // DataTable - OK
            // check for null - in case of error
            if (dt == null)
                return null;
            // declare list
            List<CashOperation> list = new List<CashOperation>();
            // cycle trough data
            foreach (DataRow row in dt.Rows)
            {
                // declare internal cass
                PaymentType paymentType = new PaymentType()
                {
                    id = row.Field<long>("PAYMENT_TYPE_ID"),
                    name = row.Field<string>("PAYMENT_TYPE_NAME"),
                };
                // declare internal class
                CashOperationType operation = new CashOperationType()
                {
                    id = row.Field<long>("CASH_OPERATION_TYPE_ID"),
                    name = row.Field<string>("CASH_OPERATION_TYPE_NAME"),
                };
                // declare cash operation
                CashOperation cashOperation = new CashOperation()
                {
                    id = row.Field<long>("ID"),
                    date = row.Field<DateTime>("DATE"),
                    payment_type = paymentType,
                    value = row.Field<decimal>("VALUE"),
                    type = operation,
                };
                //--
                list.Add(cashOperation);
            }
            return list.ToArray();
        }

        //------------------------------------------------------------------------

        // returns cash amount data for given period
        // null on error
        public CashAmountDetails GetCashAmountDetails(DateTime? start_date = null, DateTime? end_date = null)
        {
            // prepare local parameters
            string start = "";
            string end = "";
            // get start date
            if (start_date == null)
            {
                start = " NULL ";
            }
            else
            {
                start = string.Format(" '{0:yyyy-MM-dd HH:mm:ss}' ", start_date);
            }
            // get end date
            if (end_date == null)
            {
                end = " NULL ";
            }
            else
            {
                end = string.Format(" '{0:yyyy-MM-dd HH:mm:ss}' ", end_date);
            }
            // prepare data table
            var dt = DBQuery(string.Concat(new string[] {
                "SELECT COALESCE((SELECT FIRST 1 s.\"VALUE\" FROM CASH_DESK_SESSIONS s WHERE (s.START_DATE >= ", start,
                " OR ", start,
                " IS NULL) AND (s.START_DATE <= ", end,
                " OR ", end,
                " IS NULL) ORDER BY s.START_DATE DESC),0) AS \"START\" \n" +
                ",COALESCE((SELECT SUM(co.\"VALUE\") FROM CASH_OPERATIONS co WHERE co.CASH_OPERATION_TYPE_ID = 3 AND co.\"DATE\" BETWEEN ", start,
                " AND ", end,
                "),0) AS INCASH \n" +
                ",COALESCE((SELECT SUM(co.\"VALUE\") FROM CASH_OPERATIONS co WHERE co.CASH_OPERATION_TYPE_ID = 4 AND co.\"DATE\" BETWEEN ", start,
                " AND ", end,
                "),0) AS OUTCASH \n" +
                ",COALESCE((SELECT SUM(rs.\"VALUE\") FROM RETAIL_SALES rs WHERE rs.\"DATE\" BETWEEN ", start,
                " AND ", end,
                "),0) AS SALES_BALANCE \n" +
                ",COALESCE(SUM(c.\"VALUE\" * IIF(c.CASH_OPERATION_TYPE_ID = 3, 1, -1)),0) AS BALANCE \n" +
                "FROM CASH_OPERATIONS c \n" +
                "WHERE ",
                string.Format("c.\"DATE\" BETWEEN '{0:yyyy-MM-dd HH:mm:ss}' AND '{1:yyyy-MM-dd HH:mm:ss}'", start_date, end_date),
                " AND ",
                string.Format("c.EMPLOYEE_ID = {0}", FBDBConnection.GetEmployeeId()),
                " \n"}));
            // check error
            if (ErrorNo > 0)
            {
                // error occured
                return null;
            }
            // DataTable - OK
            // check for null - in case of error
            if (dt == null)
                return null;
            // must be one row
            if(dt.Rows.Count != 1)
            {
                // unknown error
                ErrorNo = 1011;
                ErrorDescription = "Невалидни данни !";
                return null;
            }
            // get first row
            DataRow row = dt.Rows[0];
            CashAmountDetails cashAmountDetails = new CashAmountDetails()
            {
                current_amount = row.Field<decimal>("BALANCE"),
                start_amount = row.Field<decimal>("START"),
                income = row.Field<decimal>("INCASH"),
                outcome = row.Field<decimal>("OUTCASH"),
                end_amount = row.Field<decimal>("SALES_BALANCE"),
            };
            // return value
            return cashAmountDetails;
        }

        //------------------------------------------------------------------------

    }
}

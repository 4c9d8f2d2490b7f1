/*
 * Reads items, departments and price types from the database and converts the rows into data for
 * scales. SelectSql is the shared query path: it opens a DBConnection, runs the SQL, copies any
 * error into ErrorNo and ErrorDescription, and closes the connection with a status that matches
 * the outcome. GetItemScale builds a filtered, ordered item query from the request model and turns
 * each row into a string, using the ItemScale formatter that matches the scale type.
 * GetDepartments and GetPriceTypes map rows into small id/name lists. The error properties are
 * reset at the start of each SelectSql call, so they only describe the latest query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarviDex.Models;
using System.Data;
using GarviDex.Connection;
using GarviDex.Models.ScaleSync;
using Newtonsoft.Json.Linq;

namespace GarviDex.Persistents.ScaleSync
{
    class ScaleSyncPersistent
    {
        #region OUTPUT parameters

        /// <summary>
        /// Stays 0 after a successful query; a positive value, copied from DBConnection, marks the
        /// last failure.
        /// </summary>
        public int ErrorNo { get; private set; } = 0;
        public string ErrorDescription { get; private set; } = "";

        void ClearErrorInfo()
        {
            ErrorNo = 0;
            ErrorDescription = "";
        }

        #endregion

        /// <summary>
        /// Returns null on a failed open, a query error, a null table or null Rows, but only the
        /// first two set the error properties. The connection is closed with Error on a query
        /// error, Success when there is no result, and Commit when a table is returned.
        /// </summary>
        DataTable SelectSql(string sql)
        {
            //Clear Result
            ClearErrorInfo();


            DBConnection db = new DBConnection();
            // If opening fails, the connection's error is copied out and the method returns
            // without calling CloseConnection.
            if (!db.OpenConnection(10))
            {
                ErrorNo = db.ErrorNo;
                ErrorDescription = db.ErrorDescription;

                return null;
            }


            //query
            db.SQL = sql;

            DataTable table = db.Select();

            //error
            if (db.ErrorNo > 0)
            {
                ErrorNo = db.ErrorNo;
                ErrorDescription = db.ErrorDescription;
                db.CloseConnection(DBConnection.CloseConnectionStatus.Error);

                return null;
            }

            if (table == null)
            {
                db.CloseConnection(DBConnection.CloseConnectionStatus.Success);
                return null;
            }


            if (table.Rows == null)
            {
                db.CloseConnection(DBConnection.CloseConnectionStatus.Success);
                return null;
            }

            //close connection
            db.CloseConnection(DBConnection.CloseConnectionStatus.Commit);

            return table;
        }


        /// <summary>
        /// Each filter fragment begins with AND so it can follow the constant WHERE 1 = 1; an empty
        /// fragment leaves the query unfiltered.
        /// </summary>
        public List<string> GetItemScale(ItemScaleGet model)
        {
            //department
            string _dep = "";
            // A null or non-positive id, such as 0, applies no department filter.
            if (model.department_id != null)
                if (model.department_id > 0)
                    _dep = $" AND mc.department = {model.department_id}";


            string _unit_type = "";
            // The enum is inserted into the SQL as its integer value.
            if (model.unit_type != ItemScaleUnitType.All)
                _unit_type = $" AND mc.unit_type = {Convert.ToInt32(model.unit_type)}";


            //order by
            string order_type = @" mc.name";
            if (model.order_type == ScaleOrderType.Code)
                order_type = @" mc.code";
            else if (model.order_type == ScaleOrderType.Code)
                order_type = @" c.code";


            string orderby_de = "ASC";
            if (model.order_direct == ScaleOrderDirect.DESC)
                orderby_de = "DESC";


            // The price comes from a subquery for the chosen price type. Each item's barcodes are
            // joined into one string separated by ';', and grouping by the first five columns
            // keeps one row per item.
            string sql = $@"
SELECT
    mc.name,
    (SELECT c.price FROM altmpctsp c WHERE c.sp = {model.price_type_id} AND c.code = mc.code) as price,
    mc.code,
    mc.unit_type,
    u.name AS unit_name,
    CAST(list(altmpbcd.barcode, ';') as varchar(4000)) AS barcodes
FROM altmpc mc
LEFT JOIN electr u ON u.code = mc.unit_type
left join altmpbcd on altmpbcd.item_tmp_price_calc = mc.tmp_price_calc
WHERE 1 = 1
{_unit_type}
{_dep}
GROUP BY 1,2,3,4,5
ORDER BY {order_type} {orderby_de}";


            DataTable data = SelectSql(sql);
            List<string> reply = new List<string>();

            // The pre-increment numbers items from 1, so the first row gets index 1.
            int index = 0;
            foreach(DataRow row in data.Rows)
            {
                // A null price becomes 0, and the stored unit_type is shifted down by one, so a
                // stored 1 becomes 0.
                ItemScale item = new ItemScale()
                {
                    index = ++index,
                    name = row.Field<string>("Name"),
                    price = row.Field<decimal?>("price") ?? 0,
                    code = row.Field<Int64>("code"),
                    unit_type = row.Field<int>("unit_type") - 1,
                    unit_name = row.Field<string>("unit_name"),
                    barcodes = row.Field<string>("barcodes"),
                    barcode_prefix = model.barcode_prefix
                };

                string scale_model = "";

                //model = 1 || 0
                if (model.scale_type == ScaleType.ShtrixM || (int)model.scale_type == 0)
                {
                    scale_model = item.ToStringShtrixM();

                }
                else if (model.scale_type == ScaleType.Digi)
                {
                    scale_model = item.ToStringDigi();

                }
                else if (model.scale_type == ScaleType.Rongta)
                {
                    scale_model = item.ToStringRongta();

                }
                else if(model.scale_type == ScaleType.PriceChecker && !string.IsNullOrWhiteSpace(item.barcodes))
                {
                    scale_model = item.ToStringPriceChecker();
                }

                 // Empty strings are dropped, so the list can be shorter than the number of rows.
                 if (!string.IsNullOrWhiteSpace(scale_model))
                    reply.Add(scale_model);
            }

            return reply;
        }

        public List<DepartmentScale> GetDepartments()
        {
            // Returns null both on error and on an empty table; check ErrorNo to tell the two
            // apart.
            DataTable table = SelectSql("SELECT id, name FROM altmpd");
            if (table == null)
                return null;


            if (table.Rows.Count <= 0)
                return null;


            List<DepartmentScale> reply = new List<DepartmentScale>();
            foreach(DataRow row in table.Rows)
            {
                reply.Add(new DepartmentScale() { id = row.Field<Int64>("id"), name = row.Field<string>("Name") });
            }

            return reply;
        }


        public List<PriceTypeScale> GetPriceTypes()
        {
            // Only price types with TYPE = 0 are listed; null means an error or no rows.
            DataTable table = SelectSql("SELECT id, name FROM altmpsp WHERE TYPE = 0");
            if (table == null)
                return null;


            if (table.Rows.Count <= 0)
                return null;


            List<PriceTypeScale> reply = new List<PriceTypeScale>();
            foreach (DataRow row in table.Rows)
            {
                reply.Add(new PriceTypeScale() { id = row.Field<Int64>("id"), name = row.Field<string>("Name") });
            }

            return reply;
        }

    }
}

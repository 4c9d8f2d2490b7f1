/*
 * Reads shift report data and server and desk sync settings from the database, parses scanned
 * label strings, and sorts promo stock operations. Report runs the three private query helpers in
 * a fixed order and checks the shared ErrorNo after each one; on the first nonzero value it shows
 * a message box and returns null instead of a partial report. The settings and sync methods build
 * their SQL text with single quotes doubled, and the sync pair reads and writes one row per desk
 * id. The three label methods share the same length cases and read the barcode from the same
 * positions for each length.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.XtraEditors;
using SybeTo.Models;
using SybeTo.Models.Promo;
using SybeTo.Models.Retail;

namespace SybeTo.Persistents.Retail
{
    public partial class PersistentRetail
    {
        /// <summary>
        /// Returns one entry per row of SHIFT_REPORT_PAYMENTS for the period from d to e and
        /// Program.Personal.id. It returns null when ErrorNo is set or no table came back, and an
        /// empty table gives an empty list.
        /// </summary>
        private List<ReportPaymentDetails> X_REPORT(DateTime d, DateTime e)
        {
            var result = DataBaseConnectionSelect(@"
SELECT * FROM SHIFT_REPORT_PAYMENTS ('" + d + "' ,'" + e + "' ," + Program.Personal.id + @")");
            if (ErrorNo > 0) return null;
            if (result == null) return null;
            var items = new List<ReportPaymentDetails>();
            foreach (DataRow R in result.Rows)
            {
                // Field<decimal> throws on a DBNull value, so every row must carry non-null
                // amounts.
                var m = new ReportPaymentDetails
                {
                    sale_amount = R.Field<decimal>("SaleAmount"),
                    return_amount = R.Field<decimal>("ReturnAmount"),
                    payment_type_name = R.Field<string>("PaymentTypeName")
                };
                items.Add(m);
            }
            return items;
        }

        /// <summary>
        /// Follows the same pattern as X_REPORT, over SHIFT_REPORT_GOODS. It produces per-item sale
        /// and return quantities and amounts, with the item code, name, articul and unit name.
        /// </summary>
        private List<ReportSaleDetails> X_REPORT_GOODS(DateTime d, DateTime e)
        {
            var result = DataBaseConnectionSelect(@"
SELECT * FROM SHIFT_REPORT_GOODS ('" + d + "' ,'" + e + "' ," + Program.Personal.id + @")");
            if (ErrorNo > 0) return null;
            if (result == null) return null;

            List<ReportSaleDetails> items = new List<ReportSaleDetails>();
            foreach (DataRow R in result.Rows)
            {
                var m = new ReportSaleDetails
                {
                    sale_quantity = R.Field<decimal>("SaleQuantity"),
                    return_quantity = R.Field<decimal>("ReturnQuantity"),
                    sale_amount = R.Field<decimal>("SaleAmount"),
                    return_amount = R.Field<decimal>("ReturnAmount"),
                    item_code = R.Field<long>("CODE"),
                    item_name = R.Field<string>("NAME"),
                    item_articul = R.Field<string>("ARTICUL"),
                    item_unit_name = R.Field<string>("UNIT_NAME")
                };
                items.Add(m);
            }
            return items;
        }

        private List<ReportSaleCounter> X_REPORT_COUNTERS(DateTime d, DateTime e)
        {
            var result = DataBaseConnectionSelect(@"
SELECT * FROM SHIFT_REPORT_COUNTERS ('" + d + "' ,'" + e + "' ," + Program.Personal.id + @")");
            if (ErrorNo > 0) return null;
            if (result == null) return null;

            List<ReportSaleCounter> items = new List<ReportSaleCounter>();
            foreach (DataRow R in result.Rows)
            {
                // RETURN is read as a short, and Convert.ToBoolean maps 0 to false and any other
                // value to true, so 1 marks a return counter.
                var m = new ReportSaleCounter
                {
                    sale_counter = R.Field<long>("SALE_COUNTER"),
                    is_return = Convert.ToBoolean(R.Field<short>("RETURN"))
                };
                items.Add(m);
            }
            return items;
        }


        /// <summary>
        /// Calls payments, goods and counters in that order. Each ErrorNo check sits directly after
        /// its helper, so a failure in goods stops before the counters query runs, and the user
        /// sees the message for the first failing step.
        /// </summary>
        public Models.Retail.Report Report(DateTime start, DateTime end)
        {
            var result_payments = X_REPORT(start, end);
            if (ErrorNo > 0)
            {
                XtraMessageBox.Show(new Models.Errors.Error(ErrorNo, ErrorDescription).ToString());
                return null;
            }
            var result_goods = X_REPORT_GOODS(start, end);
            if (ErrorNo > 0)
            {
                XtraMessageBox.Show(new Models.Errors.Error(ErrorNo, ErrorDescription).ToString());
                return null;
            }
            var result_counters = X_REPORT_COUNTERS(start, end);
            if (ErrorNo > 0)
            {
                XtraMessageBox.Show(new Models.Errors.Error(ErrorNo, ErrorDescription).ToString());
                return null;
            }
            // The counter, payments and sale_details properties receive the lists exactly as the
            // helpers returned them.
            return new Models.Retail.Report {counter = result_counters, payments = result_payments, sale_details = result_goods};
        }

        /// <summary>
        /// Returns null when the select yields no table, an empty string when no row has the key,
        /// and otherwise SETTING_VALUE of the first matching row. ErrorNo is not consulted here.
        /// </summary>
        public string GetServerSettingByKey(string key)
        {
            // A null key is treated as empty, and each single quote is doubled, so a key a'b is
            // sent as 'a''b' and stays one string literal.
            var result = DataBaseConnectionSelect(@"
SELECT * FROM SERVER_SETTINGS WHERE SETTING_KEY = '" + (key ?? string.Empty).Replace("'", "''") + @"'");
            if (result == null) return null;
            if (result.Rows.Count > 0)
                return result.Rows[0].Field<string>("SETTING_VALUE");
            return string.Empty;
        }

        // получить структуру времени последнего обновления 
        public string GetDeskSyncInfo(string sn)
        {
            CreateDeskSyncInfoIfNeed();
            var result = DataBaseConnectionSelect(@"
SELECT * FROM DESK_SYNC_INFO WHERE DESK_ID='" + (sn ?? string.Empty).Replace("'", "''") + "'");
            // Returns null both on a query error and when the desk id has no row. Otherwise it
            // returns LAST_UPDATE_INFO of the first row as stored.
            if (ErrorNo > 0) return null;
            if (result.Rows.Count <= 0) return null;
            return result.Rows[0].Field<string>("LAST_UPDATE_INFO");
        }

        // обновить время последней синхронизации принудительно
        public bool Add_Edit_DeskSyncInfo(string _last_upd_info, string sn)
        {
            // UPDATE OR INSERT with MATCHING(DESK_ID) updates the row for an existing desk id or
            // inserts a new one, so repeated calls keep one row per desk. Both values get the same
            // null-to-empty handling and quote doubling as the reads, and the result of
            // DataBaseConnectionExecute is passed back unchanged.
            return DataBaseConnectionExecute(@"
UPDATE OR INSERT INTO DESK_SYNC_INFO (DESK_ID, LAST_UPDATE_INFO)
VALUES('" + (sn ?? string.Empty).Replace("'", "''") + @"', '" + (_last_upd_info ?? string.Empty).Replace("'", "''") + @"') MATCHING(DESK_ID)
");
        }

        #region Promo3

        // Проверка является ли считанный код - этикеткой
        // Magic numbers are the length of labels
        public bool CheckIsLabel(string label)
        {
            // Only the length and, for the longer forms, two fixed positions are tested. Any
            // 29-character string counts as a label, while lengths 31, 35, 37, 83 and 90 also need
            // '04' at positions 0-1 and '15' at 16-17; every other length returns false.
            var lenght = label.Length;
            bool flag = false;
            switch (lenght)
            {
                // WW IIIIIIIIIIII PPPPPP UU 
                case 29:
                    flag = true;
                    break;
                case 31:
                case 35:
                case 37:
                case 83:
                case 90:
                    // For example, a 31-character code starting with '04' whose characters 16 and
                    // 17 are '15' passes, but the same code with '16' there does not.
                    if (label.Substring(0, 2) == "04" && label.Substring(16, 2) == "15")
                    {
                        // WW DD QQ MM IIIIIIIIIIIIII PP SS UU MMMM= 
                        flag = true;
                    }

                    break;
            }
            return flag;
        }

        // Проверка является ли считанная этикетка соответствующей баркоду товара
        public bool CheckIsValidLabel(string label, string barcode)
        {
            var lenght = label.Length;
            // Leading zeros are removed from both sides before comparing, so zero padding on the
            // stored barcode does not matter.
            barcode = barcode.TrimStart('0');
            bool flag = false;
            switch (lenght)
            {
                // WW IIIIIIIIIIII PPPPPP UU 
                case 29:
                    // For example, the first 14 characters 00046000000001 trim to 46000000001,
                    // which equals barcode 046000000001 after trimming, so the check succeeds.
                    if (label.Substring(0, 14).TrimStart('0') == barcode)
                        flag = true;
                    break;
                // The longer forms take the 14 characters after the first two. Unlike
                // CheckIsLabel, no '04' or '15' test is made here, and unlisted lengths return
                // false.
                case 31:
                case 35:
                case 37:
                case 83:
                case 90:
                    // WW DD QQ MM IIIIIIIIIIIIII PP SS UU MMMM
                    if (label.Substring(2, 14).TrimStart('0') == barcode)
                        flag = true;
                    break;
            }
            return flag;
        }

        // Получаем штрих код из этикетки
        public string GetBarcodeFromLabel(string label)
        {
            // Uses the same positions as CheckIsValidLabel, so for a listed length it returns the
            // value that method compares against, with leading zeros removed. Lengths outside the
            // listed cases return an empty string.
            var lenght = label.Length;
            string barcode = "";
            switch (lenght)
            {
                // WW IIIIIIIIIIII PPPPPP UU (от 00 до 99)	
                case 29:
                    barcode = label.Substring(0, 14);
                    break;
                case 31:
                case 35:
                case 37:
                case 83:
                case 90:
                    // WW DD QQ MM IIIIIIIIIIIIII PP SS UU MMMM
                    barcode = label.Substring(2, 14);
                    break;
            }
            barcode = barcode.TrimStart('0');
            return barcode;
        }

        /// <summary>
        /// Сортировка операций предложения
        /// </summary>
        /// <param name="StockOperations">Массив операций</param>
        /// <param name="SortType">Вид сортировки</param>
        /// <returns>Массив операций</returns>
        internal static StockOperation_ForPromoCheck[] StockOperations_Sort(StockOperation_ForPromoCheck[] StockOperations, Promo3_OperationOrderType SortType)
        {
            // Order ascending is the starting value, so a SortType not matched below sorts by
            // order ascending.
            StockOperationSortField SortField = StockOperationSortField.Order;
            ColumnSortOrderDirection SortDirection = ColumnSortOrderDirection.ASC;

            switch (SortType)
            {
                case Promo3_OperationOrderType.OrderAsc:
                    SortField = StockOperationSortField.Order;
                    SortDirection = ColumnSortOrderDirection.ASC;
                    break;
                case Promo3_OperationOrderType.OrderDesc:
                    SortField = StockOperationSortField.Order;
                    SortDirection = ColumnSortOrderDirection.DESC;
                    break;
                case Promo3_OperationOrderType.OrderPrice2Asc:
                    SortField = StockOperationSortField.Price2;
                    SortDirection = ColumnSortOrderDirection.ASC;
                    break;
                case Promo3_OperationOrderType.OrderPrice2Desc:
                    SortField = StockOperationSortField.Price2;
                    SortDirection = ColumnSortOrderDirection.DESC;
                    break;
                case Promo3_OperationOrderType.OrderQuantityAsc:
                    SortField = StockOperationSortField.Quantity;
                    SortDirection = ColumnSortOrderDirection.ASC;
                    break;
                case Promo3_OperationOrderType.OrderQuantityDesc:
                    SortField = StockOperationSortField.Quantity;
                    SortDirection = ColumnSortOrderDirection.DESC;
                    break;
            }

            List<StockOperation_ForPromoCheck> operationsList = new List<StockOperation_ForPromoCheck>();

            // Sorting works on new objects built from the listed fields. The caller's array and
            // its order_sort values are left untouched, and the result shares no instances with
            // the input.
            foreach (StockOperation_ForPromoCheck so in StockOperations)
            {
                StockOperation_ForPromoCheck so2 = new StockOperation_ForPromoCheck
                {
                    uuid = so.uuid,
                    item_group_id = so.item_group_id,
                    item_id = so.item_id,
                    item_parent_id = so.item_parent_id,
                    order = so.order,
                    order_sort = so.order_sort,
                    price = so.price,
                    price2 = so.price2,
                    quantity = so.quantity,
                    promo_id = so.promo_id
                };
                operationsList.Add(so2);
            }

            List<StockOperation_ForPromoCheck> operationsSorted = null;

            // LINQ OrderBy and OrderByDescending are stable sorts, so operations with equal keys
            // keep their input order.
            switch (SortField)
            {
                case StockOperationSortField.Order:
                    if (SortDirection == ColumnSortOrderDirection.ASC)
                        operationsSorted = operationsList.OrderBy(x => x.order).ToList();
                    else
                        operationsSorted = operationsList.OrderByDescending(x => x.order).ToList();
                    break;
                case StockOperationSortField.Price2:
                    if (SortDirection == ColumnSortOrderDirection.ASC)
                        operationsSorted = operationsList.OrderBy(x => x.price2).ToList();
                    else
                        operationsSorted = operationsList.OrderByDescending(x => x.price2).ToList();
                    break;
                case StockOperationSortField.Quantity:
                    if (SortDirection == ColumnSortOrderDirection.ASC)
                        operationsSorted = operationsList.OrderBy(x => x.quantity).ToList();
                    else
                        operationsSorted = operationsList.OrderByDescending(x => x.quantity).ToList();
                    break;
            }
            // order_sort is renumbered from 0 to n-1 in sorted order. For price2 values 5, 3, 5
            // with OrderPrice2Desc, the result is the first 5, then the second 5, then 3, with
            // order_sort 0, 1, 2. An empty input returns an empty array.
            int k = 0;
            foreach (StockOperation_ForPromoCheck o in operationsSorted)
                o.order_sort = k++;

            return operationsSorted.ToArray();
        }

        #endregion
    }
}

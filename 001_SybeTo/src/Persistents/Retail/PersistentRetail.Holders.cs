using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SybeTo.Global;
using SybeTo.Global.Settings;
using SybeTo.Models.Promo;
using SybeTo.Models.Retail;

namespace SybeTo.Persistents.Retail
{
    /// <summary>
    /// Members the PersistentRetail partials call under names no partial defines: the backing
    /// fields, the row readers and fragments each partial names in its own way (joined to the
    /// one that exists), and the session values (read from Branch).
    /// </summary>
    public partial class PersistentRetail
    {
        private int qU6kxM2u6w;
        private string Xxuk0I8hZ4 = string.Empty;

        /// <summary>
        /// The neutral filter the item queries splice in after WHERE (and the name part the
        /// unused table-name and connection-string builders append).
        /// </summary>
        private string Mbwk3CH8ky = "1 = 1";

        /// <summary>
        /// The install folder, and the open cash session's uuid as the sale path part of
        /// CalcTableName.
        /// </summary>
        private string zelkI4e9Ql => Setting.current_dir;
        private string t4MkJCIYo7 => Branch.GetCashSessionUuid();

        private string GetLocalDatabaseServer() => Setting.connection?.local_db?.data_source;

        /// <summary>
        /// The stock lines of the sale being paid: the one PayingSale marked last on this object
        /// (null before that).
        /// </summary>
        public StockOperation[] Items => paying_sale_uuid == null ? null : GetStockOperations_TMP(paying_sale_uuid);
        private string paying_sale_uuid;

        internal PromoSett_ItemAndGroup GetPromoSett_ItemAndGroup(IEnumerable<PromoCardSetting2> promo_settings) => Get_PromoSett_ItemAndGroup(promo_settings);
        public Item GetItemById(long id) => GetItemById(id, 0);

        /// <summary>
        /// The seller a typed code names: the code is the seller's id (as CheckSeller reads it);
        /// -1 when it is not a number or no seller has it, null on a read error.
        /// </summary>
        public SellerModel GetSellerByCode(string code)
        {
            ClearError();
            long id;
            if (!long.TryParse((code ?? "").Trim(), out id) || id <= 0)
                return new SellerModel() { retail_seller_id = -1 };
            CheckSeller(id);
            if (ErrorNo == 3040)
            {
                ClearError();
                return new SellerModel() { retail_seller_id = -1 };
            }
            if (ErrorNo > 0) return null;
            return new SellerModel() { retail_seller_id = id };
        }

        private Item fill_item(DataRow row) => ReadItem(row);
        private Item ParseItem(DataRow row) => ReadItem(row);
        private DocSale InitDocSale(DataRow row) => ReadDocSale(row);
        private StockOperation getStockOperationFromRow(DataRow row) => Fill_Sale_StockOperation(row);
        private StockOperation getStockOperationFromRowEX(DataRow row) => Fill_Sale_StockOperation(row);
        private StockOperation DataRowToStockOperation(DataRow row) => Fill_Sale_StockOperation(row);

        /// <summary>
        /// Puts the value, quotes doubled, into the format's {0}.
        /// </summary>
        private string ywnkLYctaD(string format, string value) => string.Format(format, EscapeSqlValue(value));

        /// <summary>
        /// The item columns ReadItem reads, for the item queries' select lists.
        /// </summary>
        private string ItemSelectFields() => "i.*";

        /// <summary>
        /// The sale document query the sale partial extends with WHERE/ORDER BY.
        /// </summary>
        private string GetSqlDocSale() => "SELECT * FROM doc_sale_view";

        /// <summary>
        /// The stock-operation query the sale-status partial extends with WHERE/ORDER BY; the
        /// partial names the table stoper.
        /// </summary>
        private string StockOperations_REF_sql(string filter) => "SELECT stoper.* FROM stock_operations stoper" + filter;
        private string StockOperations_REF_NO_VALID_sql(string filter) => StockOperations_REF_sql(filter);

        /// <summary>
        /// Lines in the order the promotion sets: by line order, by base price or by quantity,
        /// ascending or descending; Default keeps the lines' order.
        /// </summary>
        private StockOperation_ForPromoCheck[] get_OrderedOperations(StockOperation_ForPromoCheck[] operations, Promo3_OperationOrderType order)
        {
            if (operations == null) return new StockOperation_ForPromoCheck[0];
            switch (order)
            {
                case Promo3_OperationOrderType.OrderDesc: return operations.OrderByDescending(x => x.order).ToArray();
                case Promo3_OperationOrderType.OrderPrice2Asc: return operations.OrderBy(x => x.price2).ToArray();
                case Promo3_OperationOrderType.OrderPrice2Desc: return operations.OrderByDescending(x => x.price2).ToArray();
                case Promo3_OperationOrderType.OrderQuantityAsc: return operations.OrderBy(x => x.quantity).ToArray();
                case Promo3_OperationOrderType.OrderQuantityDesc: return operations.OrderByDescending(x => x.quantity).ToArray();
                default: return operations.OrderBy(x => x.order).ToArray();
            }
        }

        /// <summary>
        /// Each fragment is a comma-led SET list followed by AND conditions (see PromoHandler):
        /// it is spliced into one UPDATE of stock_operations, and all run in one transaction.
        /// </summary>
        private void save_RetailStockOpersTMPPart4(List<string> fragments)
        {
            DbExecLocalBulk(fragments.Select(f => "UPDATE stock_operations SET last_update = CURRENT_TIMESTAMP" + f).ToList());
        }

        /// <summary>
        /// Creates DESK_SYNC_INFO when the database does not have it yet.
        /// </summary>
        private void CreateDeskSyncInfoIfNeed()
        {
            DbExecLocal("EXECUTE BLOCK AS BEGIN "
                + "IF (NOT EXISTS(SELECT 1 FROM rdb$relations WHERE rdb$relation_name = 'DESK_SYNC_INFO')) THEN "
                + "EXECUTE STATEMENT 'CREATE TABLE DESK_SYNC_INFO (DESK_ID VARCHAR(100) NOT NULL PRIMARY KEY, LAST_UPDATE_INFO BLOB SUB_TYPE TEXT)'; "
                + "END");
        }

        /// <summary>
        /// ISO weekday of today (Monday 1 ... Sunday 7), as the promo weekday settings store it.
        /// </summary>
        private static class sales
        {
            public static int GetDay() => DateTime.Today.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)DateTime.Today.DayOfWeek;
        }
    }

    /// <summary>
    /// The logged-in user under the name the report partial uses.
    /// </summary>
    static class Program
    {
        public static class Personal
        {
            public static long id => Branch.GetUserId();
        }
    }

    /// <summary>
    /// The session values under the name the stock-operation partial uses.
    /// </summary>
    static class SessionInfo
    {
        public static long GetUserId() => Branch.GetUserId();
    }

    /// <summary>
    /// The main window's session values under the names the sale partial uses.
    /// </summary>
    static class FrmMain
    {
        public static class user
        {
            public static long id => Branch.GetUserId();
        }

        public static class cash_session
        {
            public static string uuid => Branch.GetCashSessionUuid();
        }

        public static class cash_settings
        {
            public static class pos_store
            {
                public static long id => Branch.GetWarehouseId();
            }
        }
    }

    /// <summary>
    /// The till's sync code, written into a new sale's _APP_CODE: its POS reference.
    /// </summary>
    static class PersistentSync
    {
        public static long GetCode() => Branch.GetPOSRef();
    }

    /// <summary>
    /// Document data types (doc_sales.doc_datatype_id).
    /// </summary>
    enum DocType : long
    {
        POS = 1
    }

    /// <summary>
    /// Values the item and cash-journal partial reads from its connection.
    /// </summary>
    static class FBDBConnection
    {
        public static long GetDefaultPriceType() => Branch.GetPriceTypeId();
        public static long GetCurrentStocksId() => Branch.GetWarehouseId();
        public static long GetMachineId() => Branch.GetPOSRef();
        public static long GetEmployeeId() => Branch.GetUserId();
    }

    /// <summary>
    /// The database's boolean literals (SMALLINT 0/1).
    /// </summary>
    static class Invariables
    {
        public const int const_rdb_bool_false = 0;
        public const int const_rdb_bool_true = 1;
    }

    /// <summary>
    /// promo_oprs.opr_status values.
    /// </summary>
    enum PromoOprStatus
    {
        promo_opr_is_created = 0,
        promo_opr_is_performed = 1
    }

    /// <summary>
    /// cash_operation_types ids, as the sale screen passes them for cash in and cash out (and
    /// the cash in/out cheque reads them).
    /// </summary>
    enum CashOperationTypeEnum : long
    {
        In = 3,
        Out = 4
    }

    /// <summary>
    /// Codes of the cash-operation partial's errors, each one of the codes Models.Errors.Error
    /// knows.
    /// </summary>
    enum GlobalErrorEnumList
    {
        AccessDenied = 3045,
        EmptyCashBalance = 3048,
        PleaseAddValue = 3049,
        CashBalanceIsLow = 3050
    }
}

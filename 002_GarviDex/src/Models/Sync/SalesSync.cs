/*
 * Shapes for uploading sales data from a cash server: cash sessions, retail sale documents,
 * payments and item operations. Each SyncAdd class pairs one cash_server_id with a data array, so
 * one object carries a single server's batch of rows. Rows hold string uuid values and refer to
 * other rows through uuid strings such as session_uuid, document_uuid and storno_uuid, though
 * nothing in these classes enforces those links. Money amounts use decimal, which keeps base-10
 * values such as 0.10 exact.
 */
namespace GarviDex.Models.Sync
{
    public class DocCashSessionSyncAdd
    {
        public long cash_server_id { get; set; }
        public DocCashSessionSync[] data { get; set; }
    }

    public class DocCashSessionSync
    {
        public string uuid { get; set; }
        public long operating_cash_id { get; set; }
        public string code { get; set; }
        public long start_date { get; set; }
        public long start_user { get; set; }
        public decimal start_amount { get; set; }
        public decimal debit { get; set; }
        public decimal credit { get; set; }
        /// <summary>
        /// close_date, close_user and closed are nullable, so an open session can leave them null
        /// rather than zero or false, while close_amount is a plain decimal that stays 0 when
        /// unset.
        /// </summary>
        public long? close_date { get; set; }
        public long? close_user { get; set; }
        public bool? closed { get; set; }
        public decimal close_amount { get; set; }
        public int checksum { get; set; }
    }

    public class DocRetailSaleSyncAdd
    {
        public long cash_server_id { get; set; }
        public DocRetailSaleSync[] data { get; set; }
    }

    public class DocRetailSaleSync
    {
        public string uuid { get; set; }
        public long date { get; set; }
        public string code { get; set; }
        public RetailSaleStatus? status { get; set; }
        public string session_uuid { get; set; }
        public long cashier_id { get; set; }
        /// <summary>
        /// Nullable flags and ids let a row tell an absent value apart from false or zero, and
        /// status is nullable for the same reason.
        /// </summary>
        public bool? is_return { get; set; }
        public long? seller_id { get; set; }
        public long? return_reason_id { get; set; }
        public long? card_id { get; set; }
        public string qrcodeurl { get; set; }
        public decimal amount { get; set; }
    }

    public class DocRetailPaymentSyncAdd
    {
        public long cash_server_id { get; set; }
        public DocRetailPaymentSync[] data { get; set; }
    }

    public class DocRetailPaymentSync
    {
        public string uuid { get; set; }
        public bool? has_storno { get; set; }
        public string document_uuid { get; set; }
        public short order { get; set; }
        public long price_type_id { get; set; }
        public decimal value { get; set; }
        public bool? has_change { get; set; }
        public string storno_uuid { get; set; }
        public string change_uuid { get; set; }
        /// <summary>
        /// Fields the sync partials read and write for this row.
        /// </summary>
        public long operating_cash_id { get; set; }
        public long retail_point_id { get; set; }
        public long department_id { get; set; }
        public long? doc_cash_session_id { get; set; }
        public string payment_uuid { get; set; }
        public long payment_method { get; set; }
        public decimal debit { get; set; }
        /// <summary>
        /// credit and return_credit are nullable, while debit and return_debit default to 0 when
        /// unset.
        /// </summary>
        public decimal? credit { get; set; }
        /// <summary>
        /// The @ prefix lets the C# keyword return serve as an identifier, and the property itself
        /// is named return.
        /// </summary>
        public bool @return { get; set; }
        public string return_payment_uuid { get; set; }
        public decimal return_debit { get; set; }
        public decimal? return_credit { get; set; }
        public long sale_date { get; set; }
        public int checksum { get; set; }
    }

    public class RetailOperationSyncAdd
    {
        public long cash_server_id { get; set; }
        public RetailOperationSync[] data { get; set; }
    }


    public class RetailOperationSync
    {
        public string uuid { get; set; }
        public bool? has_storno { get; set; }
        public string document_uuid { get; set; }
        /// <summary>
        /// stock_id and item_id are plain longs that default to 0 when unset, while promo_id and
        /// has_storno may be null.
        /// </summary>
        public long stock_id { get; set; }
        public long item_id { get; set; }
        public short order { get; set; }
        public decimal quantity { get; set; }
        public decimal price { get; set; }
        public decimal price2 { get; set; }
        public decimal vat_value { get; set; }
        public string storno_uuid { get; set; }
        public long? promo_id { get; set; }
        public string label { get; set; }
    }

}

/*
 * Collects the fixed strings that the start-up database work is built from: SQL texts,
 * connection-string pieces, the names that row readers look up columns by, and the texts of its
 * own errors. The SQL and the column names must stay in step. Each column constant has to match
 * the name a query returns, as value does for the quoted "VALUE" in select_prm_mdr and
 * select_is_updating.
 */
namespace SybeTo
{
    /// <summary>
    /// SQL texts and column names of the local Firebird database that PersistentRetail reads on
    /// the till's start (version, server and firm settings, translations, update flag) and the
    /// column names its row fillers use. Callers splice an escaped value between a text that ends
    /// in an opening quote and auth_cspr, which closes it.
    /// </summary>
    public static class Translations
    {
        // ---- SQL ----
        public const string select_db_version_info = "SELECT current_ver FROM db_version_info";
        public const string select_firm_settings = "SELECT key_, value_ FROM server_setting";
        /// <summary>
        /// Chained as update_firm_settings + v + where_variable + k + auth_cspr, these give UPDATE
        /// server_setting SET value_ = 'v' WHERE key_ = 'k'.
        /// </summary>
        public const string update_firm_settings = "UPDATE server_setting SET value_ = '";
        public const string where_variable = "' WHERE key_ = '";
        /// <summary>
        /// The quoted "VALUE" keeps its exact upper-case spelling, so it is read back through the
        /// value constant.
        /// </summary>
        public const string select_prm_mdr = "SELECT key, \"VALUE\" FROM firm_settings";
        /// <summary>
        /// Only the column side is upper-cased, so the caller must pass the language code already
        /// in upper case; the text ends inside the quote opened for that code.
        /// </summary>
        public const string select_language_trl = "SELECT t.id, t.language_id, t.variable_value, t.\"VALUE\" FROM translations t INNER JOIN language l ON l.id = t.language_id WHERE l.deleted = 0 AND UPPER(l.code) = '";
        public const string select_is_updating = "SELECT value_ AS \"VALUE\" FROM server_setting WHERE key_ = 'is_updating'";
        /// <summary>
        /// rdb$database holds exactly one row, so this returns the server's current time once.
        /// </summary>
        public const string select_issafi_timestamps = "SELECT CURRENT_TIMESTAMP AS date_current_timestamp FROM rdb$database";
        public const string auth_cspr = "'";

        // ---- connection string parts ----
        public const string auth_oper = "DataSource=";
        public const string semicolon = ";";
        public const string database = "Database";
        public const string equalsign = "=";

        // ---- column names ----
        public const string current_ver = "current_ver";
        public const string auth_varr = "key_";
        public const string _val_ = "value_";
        /// <summary>
        /// Firebird returns unquoted identifiers in upper case, so the key column of select_prm_mdr
        /// comes back as KEY rather than key.
        /// </summary>
        public const string var_val_tlt = "KEY";
        public const string value = "VALUE";
        public const string id = "id";
        public const string lang_id = "language_id";
        public const string var_val = "variable_value";
        public const string date_current_timestamp = "date_current_timestamp";
        public const string uid = "uuid";
        public const string storno_uid = "storno_uuid";
        public const string has_storno = "has_storno";
        public const string document_uid = "document_uuid";
        public const string order = "ORDER";
        public const string quantity = "quantity";
        public const string price = "price";
        public const string price2 = "price2";
        public const string vat = "vat_value";
        public const string barcode = "barcode";
        public const string label = "labelu";
        public const string promo_id = "promo_id";
        public const string promo_name = "promo_name";
        public const string operation_id = "order_opr_id";
        public const string operation_quantity = "order_opr_quantity";
        public const string last_import_price = "last_import_price";
        public const string type_id = "type_id";
        public const string name = "name";
        public const string is_cash = "is_cash";
        public const string kkm_code = "kkm_code";
        /// <summary>
        /// amount and value name the same column, VALUE; a reader using either gets the same field.
        /// </summary>
        public const string amount = "VALUE";
        public const string change = "has_change";
        public const string storno = "storno";
        public const string change_uid = "change_uuid";

        // ---- messages ----
        public const string tovar_t_dul_msg = "A translation key occurs twice for this language.";
        public const string dt_valid_msg = "No firm settings found.";
        public const string db_was_fixed_msg = "The update flag must be one row.";
        public const string an_err_occ_msg = "The update flag is not a number.";
    }
}

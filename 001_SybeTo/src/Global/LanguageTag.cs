namespace SybeTo
{
    /// <summary>
    /// Keys of the translation table (language_trl) that forms pass to Languages.GetValue; each
    /// key is its own name, as the other plain keys are ("pos_sale_status_opened" ...).
    /// </summary>
    public static class languageTag
    {
        public const string item_selection_frm_text = "item_selection_frm_text";
        public const string number_symbol_dot = "number_symbol_dot";
        public const string item_name = "item_name";
        public const string unit = "unit";
        public const string group_name = "group_name";
        public const string detail = "detail";
        public const string price = "price";
        public const string barcode = "barcode";
        public const string use_imei = "use_imei";
        public const string showcase_name = "showcase_name";
        public const string tax = "tax";
        public const string group_type = "group_type";
        public const string stock = "stock";
        public const string cancel = "cancel";
    }
}

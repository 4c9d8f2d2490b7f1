namespace SybeTo
{
    /// <summary>
    /// Column and label captions the forms read by number from the string heap, translated.
    /// </summary>
    public static class UIHelper
    {
        public static string Trans(int key) => Global.Languages.GetValue(Global.StringHeap.Get(key));
        public static string Trans(int key, bool upper) => upper ? Trans(key).ToUpper() : Trans(key);
    }

    /// <summary>
    /// The message of an error code (Models.Errors.Error) under the name the payment form uses.
    /// </summary>
    public static class Language
    {
        public static string _(int error_code) => new Models.Errors.Error(error_code).description;
    }

    /// <summary>
    /// The caption of warning message boxes, translated.
    /// </summary>
    public static class Warning
    {
        public static string _Warning => Global.Languages.GetValue("Warning");
    }
}

namespace SybeTo.IOStrings
{
    /// <summary>
    /// Texts of the fiscal register requests in the sale form.
    /// </summary>
    public static class Strings
    {
        public const string Header = "Header";
        public const string MethodNotDefined = "The fiscal register method is not defined.";
    }
}

namespace SybeTo.Global
{
    /// <summary>
    /// Display settings of quantities.
    /// </summary>
    public static class Configuration
    {
        /// <summary>
        /// Decimal places of a weighed quantity (kg to the gram).
        /// </summary>
        public const int FRACTIONAL_ROUNDING = 3;
    }
}

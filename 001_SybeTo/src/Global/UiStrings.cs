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

namespace SybeTo
{
    /// <summary>
    /// Phone numbers as the fiscal register takes them: the digits only, with a leading "+" kept;
    /// empty when the number has no digits.
    /// </summary>
    public static class PhoneUtils
    {
        public static string FormatPhoneNumber(string phone)
        {
            if (string.IsNullOrWhiteSpace(phone)) return "";
            var sb = new System.Text.StringBuilder();
            foreach (char c in phone.Trim())
                if (char.IsDigit(c)) sb.Append(c);
            if (sb.Length == 0) return "";
            return (phone.Trim().StartsWith("+") ? "+" : "") + sb.ToString();
        }
    }

    public static class API
    {
        /// <summary>
        /// Loads the translated captions of the DevExpress controls. The controls here are the
        /// DevExpress stand-in (stubs/DevExpress), whose captions come from the forms themselves,
        /// so there is no control localizer to load.
        /// </summary>
        public static class DevExpressLocal
        {
            public static void of_load_localization()
            {
            }
        }
    }
}

namespace Camera1.Properties
{
    /// <summary>
    /// Message texts of the payment storno.
    /// </summary>
    public static class Resources
    {
        public static string payment_restored_after_backoff_payment() => SybeTo.Global.Languages.GetValue("The promo bonus payment was restored after the payment was cancelled.");
    }
}

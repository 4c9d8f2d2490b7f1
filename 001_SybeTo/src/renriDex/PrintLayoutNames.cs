using System.Drawing;

// The other names under which the printing code calls renriDex.PrintLayoutHelper (millimetres
// and points to device pixels, marker padding of a line); each member forwards in one line.

namespace CashInOutPrinting
{
    /// <summary>
    /// Number format of amounts on the cash and session cheques.
    /// </summary>
    static class Same
    {
        public static class cd_551r_button
        {
            public const string decimal_string_format = "0.00";
        }
    }

    /// <summary>
    /// Numbers the cheques this run of the till prints: each call gives the next number.
    /// </summary>
    static class Numbering
    {
        public static class ChequeNumerator
        {
            private static long current;
            public static long GetCurrent() => System.Threading.Interlocked.Increment(ref current);
        }
    }
}

namespace SybeTo.Persistents.Cheques
{
    static class PrintLayoutExtensions
    {
        public static int ToMMtoPixel(this float millimeters, float dpi) => renriDex.PrintLayoutHelper.MillimetersToPixels(millimeters, dpi);
        public static string FixStringLengthOnChars(this Graphics graphics, Font font, string value, double widthPx) => renriDex.PrintLayoutHelper.JustifyText(graphics, font, value, widthPx);
    }

    static class PrintCounter
    {
        public static long GetPrintNumber() => CashInOutPrinting.Numbering.ChequeNumerator.GetCurrent();
    }

    static class Resources
    {
        public static class Localization
        {
            public const string TemplateKeyNotFound = "The cheque template has no entry for this key.";
        }
    }
}

/*
 * Small extension helpers in the System namespace: a repeating-key XOR over UTF-8 bytes, rounding
 * a decimal to a step, culture-neutral decimal text for SQL, Unix-second conversions both ways,
 * and an array emptiness test. The classes share no state, and each method works only from its
 * arguments and the current culture.
 */
using System;
using System.Text;

namespace System
{
    public static class XOR_Extension
    {
        public static string XOR_Encode(this string pText, string pKey)
        {
            byte[] textByte = Encoding.UTF8.GetBytes(pText);
            byte[] keyByte = Encoding.UTF8.GetBytes(pKey);
            byte[] encrdata = new byte[textByte.Length];

            // XOR BETWEEN text VS key AND input string is effected
            for (int i = 0; i < textByte.Length; i++)
            {
                // The key repeats, so with a 3-byte key, text byte 3 uses key byte 0 again; a
                // non-empty text needs a non-empty key, because i % 0 throws.
                encrdata[i] = (byte)(textByte[i] ^ keyByte[i % keyByte.Length]);
            }

            return Encoding.UTF8.GetString(encrdata);
        }

        public static string XOR_Decode(this string pText, string pKey)
        {
            byte[] encryptData = Encoding.UTF8.GetBytes(pText);
            byte[] textByte = new byte[encryptData.Length];

            byte[] keyByte = Encoding.UTF8.GetBytes(pKey);

            // XOR BETWEEN text VS key AND input string is effected
            for (int i = 0; i < encryptData.Length; i++)
            {
                textByte[i] = (byte)(encryptData[i] ^ keyByte[i % keyByte.Length]);
            }

            return Encoding.UTF8.GetString(textByte);
        }
    }

    public static class DecimalExtension
    {

        public static decimal RoundToValue(this decimal value, decimal roundValue)
        {
            // A zero step returns 0 instead of dividing by zero.
            if (roundValue == 0)
            {
                return 0;
            }
            else
            {
                // Rounds to the nearest multiple of roundValue: 7.3 with 0.5 gives 14.6, which
                // rounds to 15, and 15 times 0.5 is 7.5; decimal Math.Round sends midpoints to
                // even, so 7.25 ends at 7.0.
                return Math.Round(value / roundValue) * roundValue;
            }
        }

        public static string ToSQLString(this decimal aDec)
        {
            var culture = new System.Globalization.NumberFormatInfo();
            // The group separator is removed before the decimal separator becomes '.', so where
            // '.' groups digits the new point survives: 1234,5 becomes 1234.5.
            return aDec.ToString().Trim(new char[] { '(', ')', ' ' }).Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator, "").Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");
        }
    }
    public static class UnixTimeStamp
    {
        public static Int64 ConvertToUnixTimestamp(this DateTime date)
        {
            // The offset comes from date.Kind: Utc uses zero, while Local and Unspecified use the
            // local zone.
            DateTimeOffset dateTimeOffset = new DateTimeOffset(date);
            return dateTimeOffset.ToUnixTimeSeconds();
        }
        public static DateTime ConvertFromUnixTimestampLocal(this Int64 timestamp)
        {
            // The DateTime here is UTC clock time of Unspecified kind, which ToLocalTime treats as
            // UTC before shifting it.
            return (DateTimeOffset.FromUnixTimeSeconds(timestamp).DateTime.ToLocalTime());
        }
        public static DateTime ConvertFromUnixTimestamp(this Int64 timestamp)
        {
            return (DateTimeOffset.FromUnixTimeSeconds(timestamp).DateTime);
        }

        public static DateTime? ConvertFromUnixTimestamp(this Int64? timestamp)
        {
            if (timestamp == null)
            {
                return null;
            }
            // Unlike the Int64 overload of the same name, this overload returns local time.
            return (DateTimeOffset.FromUnixTimeSeconds(timestamp.Value).DateTime.ToLocalTime());

        }
    }

    public static class ArrayOpr
    {
        public static Boolean NotNullAndHasLength(this Array array)
        {
            if (array == null)
            {
                return false;
            }
            if (array.Length <= 0)
            {
                return false;
            }

            return true;
        }
    }
}

/*
 * Extension methods on strings, decimals, dates, longs, arrays and ints that turn values into text
 * for hashing, quoting, SQL, dates and version numbers, and back again. Each method works on its
 * own argument and keeps no shared state. A few build on one another: ToVerStr pads a number and
 * hands it to ToVer, the two array converters first call NotNullAndHasLength, and the nullable
 * overloads map null to a default before delegating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace System
{
    public static class StringExtension
    {
        /// <summary>
        /// Key is appended to input before hashing. The UTF-8 bytes are hashed with MD5 and each of
        /// the 16 bytes is written as two uppercase hex digits, giving 32 characters.
        /// </summary>
        public static string MD5Hash(this string input, string key = "")
        {
            input = input + key;
            StringBuilder builder = new StringBuilder();
            System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            var data = md5.ComputeHash(new UTF8Encoding().GetBytes(input));
            for (var i = 0; i < data.Length; i++)
            {
                builder.Append(data[i].ToString("X2"));
            }

            return builder.ToString();
        }
        /// <summary>
        /// Wraps input in chr and doubles each chr inside it, so O'Neil becomes 'O''Neil'.
        /// </summary>
        public static string QuotedStr(this string input, string chr = "'")
        {
            return chr + input.Replace(chr, chr + chr) + chr;
        }
        /// <summary>
        /// Reads the first six characters as three two-digit fields, and int.TryParse drops leading
        /// zeros, so "010203" gives "1.2.3". A field that does not parse yields an empty string,
        /// and input shorter than six characters makes Substring throw.
        /// </summary>
        public static string ToVer(this string input)
        {
            var sMajor = input.Substring(0, 2);
            var sMinor = input.Substring(2, 2);
            var sBuild = input.Substring(4, 2);
            if (!int.TryParse(sMajor, out int nMajor))
                return string.Empty;
            if (!int.TryParse(sMinor, out int nMinor))
                return string.Empty;
            if (!int.TryParse(sBuild, out int nBuild))
                return string.Empty;
            return $"{nMajor}.{nMinor}.{nBuild}";
        }
    }
    public static class XOR_Extension
    {
        /// <summary>
        /// Each UTF-8 byte of the text is XORed with the key byte at index i modulo the key length,
        /// so the key repeats. The resulting bytes are read back as UTF-8 text.
        /// </summary>
        public static string XOR_Encode(this string pText, string pKey)
        {
            byte[] textCharArray = Encoding.UTF8.GetBytes(pText);
            byte[] keyCharArray = Encoding.UTF8.GetBytes(pKey);
            byte[] encodedCharArray = new byte[textCharArray.Length];

            for (var i = 0; i < textCharArray.Length; i++)
            {
                encodedCharArray[i] = ((byte)(textCharArray[i] ^ keyCharArray[i % keyCharArray.Length]));
            }

            return Encoding.UTF8.GetString(encodedCharArray);
        }

        /// <summary>
        /// Runs the same repeating-key byte XOR as XOR_Encode.
        /// </summary>
        public static string XOR_Decode(this string pText, string pKey)
        {
            byte[] textCharArray = Encoding.UTF8.GetBytes(pText);
            byte[] decodedCharArray = new byte[textCharArray.Length];

            byte[] keyCharArray = Encoding.UTF8.GetBytes(pKey);

            for (var i = 0; i < textCharArray.Length; i++)
            {
                decodedCharArray[i] = ((byte)(textCharArray[i] ^ keyCharArray[i % keyCharArray.Length]));
            }

            return Encoding.UTF8.GetString(decodedCharArray);
        }
    }
    public static class DecimalExtension
    {
        /// <summary>
        /// Formats with the current culture, trims parentheses and spaces at both ends, removes
        /// group separators and turns the decimal separator into '.', so 12,5 under a comma culture
        /// becomes "12.5".
        /// </summary>
        public static string ToSQLString(this Decimal aDec)
        {
            System.Globalization.NumberFormatInfo myInf = new System.Globalization.NumberFormatInfo();
            return aDec.ToString().Trim('(', ')', ' ').Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator, "").Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");
        }
        /// <summary>
        /// Null is treated as zero and so produces "0".
        /// </summary>
        public static string ToSQLString(this Decimal? aDec)
        {
            if (!aDec.HasValue)
                aDec = new Nullable<Decimal>(default(Decimal));
            return ToSQLString(aDec.Value);
        }
    }
    public static class UnixTimeStamp
    {

        /// <summary>
        /// DateTimeOffset takes the offset from the date's Kind: the local offset for Local or
        /// Unspecified, zero for Utc. Seconds are then counted from 1970-01-01 UTC.
        /// </summary>
        public static long ConvertToUnixTimestamp(this DateTime date)
        {
            DateTimeOffset dateb = new DateTimeOffset(date);
            return dateb.ToUnixTimeSeconds();
        }
        /// <summary>
        /// Null returns 0, the same value as the epoch itself.
        /// </summary>
        public static long ConvertToUnixTimestamp(this DateTime? date)
        {
            if (date == null)
                return 0;
            DateTimeOffset dateb = new DateTimeOffset(date.Value);
            return dateb.ToUnixTimeSeconds();
        }
        /// <summary>
        /// The DateTime of an offset-zero DateTimeOffset, so the result shows UTC wall-clock time
        /// with Kind Unspecified.
        /// </summary>
        public static DateTime ConvertFromUnixTimestamp(this long timestamp)
        {
            return DateTimeOffset.FromUnixTimeSeconds(timestamp).DateTime;
        }
        /// <summary>
        /// ToLocalTime treats that Unspecified value as UTC, so 0 prints "01/01/1970 00:00:00" only
        /// where local time equals UTC.
        /// </summary>
        public static string ConvertFromUnixTimestampLocal(this long timestamp)
        {
            var _aa = DateTimeOffset.FromUnixTimeSeconds(timestamp).DateTime.ToLocalTime();
            return _aa.ToString("dd/MM/yyyy HH:mm:ss");
        }
        public static string ConvertFromUnixTimestampLocal(this DateTime date)
        {
            // The same text for a time that is already a DateTime, shown in local time.
            return date.ToLocalTime().ToString("dd/MM/yyyy HH:mm:ss");
        }
        /// <summary>
        /// Gives the same result as ConvertFromUnixTimestamp.
        /// </summary>
        public static DateTime ConvertFromUnixTimestamp2(this long timestamp)
        {
            return DateTimeOffset.FromUnixTimeSeconds(timestamp).DateTime;
        }
    }
    public static class ArrayOpr
    {
        /// <summary>
        /// False for a null array or one of length zero.
        /// </summary>
        public static bool NotNullAndHasLength(this System.Array array)
        {
            if (array == null)
                return false;
            if (array.Length <= 0)
                return false;
            return true;
        }
        /// <summary>
        /// Null or empty input returns null, not an empty array. "D" writes plain digits, with a
        /// minus sign for negatives.
        /// </summary>
        public static string[] ToStringArray(this int[] array)
        {
            if (!NotNullAndHasLength(array))
                return null;
            var list = new List<string>();
            foreach (var id in array)
            {
                list.Add(id.ToString("D"));
            }
            return list.ToArray();
        }
        /// <summary>
        /// Null, blank or non-integer entries are skipped, so {"1"," ","x","3"} gives {1,3}. If no
        /// entry parses the result is an empty array.
        /// </summary>
        public static int[] ToIntArray(this string[] array)
        {
            if (!NotNullAndHasLength(array))
                return null;

            var list = new List<int>();
            foreach (var id in array)
            {
                if (!string.IsNullOrWhiteSpace(id) && int.TryParse(id, out int idRes))
                {
                    list.Add(idRes);
                }
            }
            return list.ToArray();
        }
    }
    public static class IntOpr
    {
        public static string ToVerStr(this int number)
        {
            // Padded to six digits, two for each of major, minor and build. For example, 102030
            // gives "10.20.30" and 133 gives "0.1.33".
            return StringExtension.ToVer(number.ToString("D6"));
        }
    }
}

/*
 * Text helpers that quote values for SQL by doubling the quote character, cut strings to a length,
 * swap decimal separators for the current culture's, encode to Base64, hash with MD5 and parse
 * integers. The encoding and parsing methods return fallback values instead of throwing.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace System
{
    public static class StringExtension
    {
        public static string QuotedStr(this string input, string chr = "'", bool all = true)
        {
            // O'Neil becomes 'O''Neil' when all is true, and O''Neil without the outer quotes when
            // it is false.
            if (all)
                return chr + input.Replace(chr, chr + chr) + chr;
            else
                return input.Replace(chr, chr + chr);
        }

        /// <summary>
        /// With like, the quoted value is a LIKE pattern that matches it anywhere: O'Neil becomes
        /// '%O''Neil%'.
        /// </summary>
        public static string TryRemove(this string input, int length)
        {
            // Cuts to the first length characters, so "abcdef" with 3 gives "abc"; shorter input
            // is returned whole.
            return input.Length > length ? input.Remove(length) : input;
        }

        public static string QuotedStr(this string input, bool like)
        {
            return like ? ("%" + input + "%").QuotedStr() : input.QuotedStr();
        }

        public static string ToDecimalStr(this string input)
        {
            input = input.Trim();
            string deciamlseperattor = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // Both '.' and ',' become the culture's separator, so " 3.5 " in a comma culture gives
            // "3,5".
            input = input.Replace(".", deciamlseperattor).Replace(",", deciamlseperattor);
            return input;
        }

        public static string Base64Encode(this string plainText)
        {
            if (string.IsNullOrWhiteSpace(plainText)) { return string.Empty; }
            try
            {
                var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
                return System.Convert.ToBase64String(plainTextBytes);
            }
            catch (Exception e)
            {
                // On failure the exception message is returned in place of the encoded text.
                return e.Message;
            }
        }

        public static string MD5Hash(this string input, string key = "")
        {
            input += key;
            StringBuilder sb = new StringBuilder();
            MD5CryptoServiceProvider hasher = new MD5CryptoServiceProvider();
            byte[] hash = hasher.ComputeHash(new UTF8Encoding().GetBytes(input));
            for (int i = 0; i < hash.Length; i++)
            {
                // Sixteen hash bytes become 32 lowercase hex characters.
                sb.Append(hash[i].ToString("x2"));
            }

            return sb.ToString();
        }

        public static int ToInt(this string input)
        {
            if (Int32.TryParse(input, out int outInt))
            {
                return outInt;
            }

            // Null, non-numeric and overflowing text, such as "3000000000", all give 0, the same
            // as "0".
            return 0;
        }

        public static Int64 ToInt64(this string input)
        {
            if (Int64.TryParse(input, out Int64 outInt))
            {
                return outInt;
            }

            return 0;
        }
    }
}

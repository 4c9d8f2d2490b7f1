/*
 * String helpers: reading a six-digit code as a version, capitalising a first letter, and parsing
 * a long that falls back to zero.
 */
using System;
using System.Linq;

namespace GarviDex.Global
{
    public static class StringExtension
    {
        public static System.Version VersionConvert(this string input)
        {
            
            // Characters 0-1, 2-3 and 4-5 become major, minor and build, so "040712" gives 4.7.12;
            // under six characters Substring throws.
            int major = Convert.ToInt32(input.Substring(0, 2));
            int minor = Convert.ToInt32(input.Substring(2, 2));
            int build = Convert.ToInt32(input.Substring(4, 2));

            return new System.Version(major, minor, build);
        }

        public static string FirstCharToUpper(this string input) =>
        string.IsNullOrWhiteSpace(input) ? "" : input.First().ToString().ToUpper() + input.Substring(1);
        
        public static long ToInt64(this string input)
        {
            // Null, non-numeric or out-of-range text all give 0.
            if (long.TryParse(input, out long res))
                return res;
            else
                return 0;
        }
    }
}

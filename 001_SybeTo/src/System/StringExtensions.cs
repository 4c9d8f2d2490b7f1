/*
 * Converts a string to ASCII bytes; non-ASCII characters become '?'.
 */
using System.Runtime.CompilerServices;
using System.Text;

namespace System
{
    public static class StringExtensions
    {
        public static byte[] GetASCIIBytes(this string s)
        {

            return Encoding.ASCII.GetBytes(s);
        }

    }
}

// The till's string heap (the data its hidden-string helpers read) is not in the repository and is
// not rebuilt. This class stands for it: a key is answered with "#" + key, a Base64 or hex
// argument is returned as given, undecoded.
using System.Globalization;

namespace SybeTo.Global
{
    /// <summary>
    /// Stands for the program's string heap. The heap that the hidden-string helpers read is not
    /// in the repository and is not rebuilt: a key is answered with the neutral token "#" + key
    /// (invariant culture), and a Base64 or hex argument is returned as given, undecoded. Distinct
    /// keys stay distinct, so comparisons and dictionary keys inside the program keep working.
    /// Every other hidden-string helper name of the till forwards here.
    /// </summary>
    public static class StringHeap
    {
        public static string Get(int key)
        {
            return "#" + key.ToString(CultureInfo.InvariantCulture);
        }

        public static string Get(string encoded)
        {
            return encoded;
        }

        /// <summary>
        /// The obfuscator's runtime initialisers call this; there is nothing to load.
        /// </summary>
        public static void Init()
        {
        }
    }
}

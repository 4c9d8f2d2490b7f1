// Stands for the string heap of this program. The heap (the strings the code reads through
// Base64Self.base64Decode, z2jc63fLkugS1X8Q9N.tE1kD1vbB and AuxTools.xor) is not in the repository
// and is not rebuilt here: a numeric key is answered with "#" + key, and a Base64 or hex argument
// comes back as it was given, undecoded. Distinct keys stay distinct.
using System.Globalization;

namespace GarviDex
{
    internal static class StringHeap
    {
        internal static string Get(int key) => "#" + key.ToString(CultureInfo.InvariantCulture);

        internal static string Get(string encoded) => encoded;
    }

    internal static class Base64Self
    {
        internal static string base64Decode(string encoded) => StringHeap.Get(encoded);
    }

    internal static class AuxTools
    {
        internal static string xor(string hex) => StringHeap.Get(hex);
    }
}

namespace SG9KiyIbtdgGDf12qr
{
    internal static class z2jc63fLkugS1X8Q9N
    {
        internal static string tE1kD1vbB(int key) => GarviDex.StringHeap.Get(key);
    }
}

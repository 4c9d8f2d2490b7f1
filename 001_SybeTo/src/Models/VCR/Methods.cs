/*
 * Turns a MethodsEnum value into the method-name string a request needs. The names sit in an array
 * that the static constructor fills once, before the first call to GetVCRMethodStr. The lookup is
 * purely positional, so each enum member's integer value must equal the index of its name in the
 * array.
 */
using StringTables;

namespace SybeTo.Models.VCR
{
    public static class Methods
    {

        private static readonly string[] methodNames;
        /// <summary>
        /// Casts the enum to int and indexes the array directly. Values 0–19 are valid, and 0
        /// returns the empty string in slot zero. Any other value, including an undefined enum
        /// cast, throws IndexOutOfRangeException.
        /// </summary>
        public static string GetVCRMethodStr(MethodsEnum _method)
        {
            return methodNames[(int)_method];
        }

        static Methods()
        {
            // The unchecked block is needed because several constant arguments overflow int, such
            // as -1277299663 + -877014821. A constant overflow is a compile error in a checked
            // context.
            methodNames = unchecked(new string[20]
    {
        "",
        StringLookup.IOvjMKAYsD0(828878015 << 2 ^ -979381158),
        StringLookup.IOvjMKAYsD0(-423702195 ^ -423643251),
        StringLookup.IOvjMKAYsD0(-522635665 ^ -522694477),
        StringLookup.IOvjMKAYsD0(-1961322644 ^ -1961234032),
        StringLookup.IOvjMKAYsD0(-1864206246 ^ -1864163464),
        StringLookup.IOvjMKAYsD0(-1395926524 ^ -1395999424),
        StringLookup.IOvjMKAYsD0(-1277299663 + -877014821 ^ 2140578404),
        StringLookup.IOvjMKAYsD0(-2007298399 - 1374859754 ^ 912866099),
        StringLookup.IOvjMKAYsD0(-190242972 ^ -190285626),
        StringLookup.IOvjMKAYsD0(~310215370 ^ -310174991),
        StringLookup.IOvjMKAYsD0(-1159272377 ^ -1159229527),
        StringLookup.IOvjMKAYsD0(-1086845381 ^ -1086757323),
        StringLookup.IOvjMKAYsD0(-1395926524 ^ -1396002262),
        StringLookup.IOvjMKAYsD0(-1750338783 + -188753607 ^ -1939168236),
        StringLookup.IOvjMKAYsD0(-1977947782 - 177294224 ^ 2139682178),
        StringLookup.IOvjMKAYsD0(800262398 ^ 800219238),
        StringLookup.IOvjMKAYsD0(-130326928 ^ -1535296536 ^ 1548160348),
        StringLookup.IOvjMKAYsD0(~-1961104251 ^ 1961196430),
        StringLookup.IOvjMKAYsD0(456861951 ^ 456802789)
    });
        }
    }
}

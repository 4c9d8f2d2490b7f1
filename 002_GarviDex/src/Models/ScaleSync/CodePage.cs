/*
 * Internal code page choices whose values equal the standard code page numbers for UTF-8 and
 * Windows-1251.
 */
namespace GarviDex.Models.ScaleSync
{
    internal enum CodePage
    {
        UTF8 = 65001,
        Win1251 = 1251
    }
}

namespace GarviDex
{
    /// <summary>
    /// Text helper the persistents import statically. The program has no translation table, so a
    /// text is shown as written.
    /// </summary>
    internal static class Core
    {
        internal static string S(string text) => text;
    }
}

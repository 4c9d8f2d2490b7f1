using System.Collections.Generic;

namespace SybeTo.Global
{
    /// <summary>
    /// The translations of the logged-in user's language, loaded by PersistentRetail.GetTranslation
    /// (keys trimmed and upper-cased). A key with no translation is answered with itself.
    /// </summary>
    public static class Languages
    {
        private static Dictionary<string, string> values = new Dictionary<string, string>();

        public static void SetValue(Dictionary<string, string> _values)
        {
            values = _values ?? new Dictionary<string, string>();
        }

        public static string GetValue(string key)
        {
            if (key == null) return "";
            string translated;
            if (values.TryGetValue(key.Trim().ToUpper(), out translated) && translated != null)
                return translated;
            return key;
        }
    }
}

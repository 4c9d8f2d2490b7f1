/*
 * Holds one process-wide flag, on by default, kept in a static field, so every reader sees the
 * last value assigned.
 */
namespace SybeTo.Global.Settings
{
    public class GridLayout
    {
        private static bool _autoSaveLayoutBeforeClose = true;

        public static bool AutoSaveLayoutBeforeClose
        {
            get
            {
                return _autoSaveLayoutBeforeClose;
            }
            set
            {
                _autoSaveLayoutBeforeClose = value;
            }
        }
    }
}

/*
 * Initialize does nothing; creating an instance makes one static call into another type, and the
 * initialized flag is never read or written here.
 */
namespace ProtectionRuntime
{
    class RuntimeInitializer
    {
        private static bool initialized;

        internal static void Initialize()
        {
        }

        public RuntimeInitializer()
        {
            KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.WI0jMlGbcXy();
        }
    }
}

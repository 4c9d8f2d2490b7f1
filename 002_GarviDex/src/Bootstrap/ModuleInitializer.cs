/*
 * Declares an internal static Initialize method whose body does nothing, plus a private static
 * flag.
 */
namespace Bootstrap
{
    internal class ModuleInitializer
    {
        internal static void Initialize()
        {
        }

        private static bool initialized;
    }
}

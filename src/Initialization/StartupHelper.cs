/*
 * The start-up hook that some constructors call. It has no behaviour of the program's own, so it
 * does nothing.
 */
namespace Initialization
{
    internal static class StartupHelper
    {
        internal static void EnsureInitialized() { }
    }
}

/*
 * The start-up hook that the obfuscated build called from its constructors. It has no behaviour of
 * the program's own, so here it does nothing.
 */
namespace Initialization
{
    internal static class StartupHelper
    {
        internal static void EnsureInitialized() { }
    }
}

/*
 * A sealed class whose single private constructor does nothing but call the shared start-up
 * initialization routine.
 */
using System.Runtime.CompilerServices;

namespace Startup2
{
    internal sealed class Bootstrap2
    {
        #region ctor()

        [MethodImpl(MethodImplOptions.NoInlining)]
        Bootstrap2() {
            Initialization.StartupHelper.EnsureInitialized();
        }

        #endregion
    }
}

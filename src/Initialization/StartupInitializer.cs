/*
 * A sealed class whose single private constructor does nothing but call the shared start-up
 * initialization routine.
 */
using System.Runtime.CompilerServices;

namespace Initialization
{
    internal sealed class StartupInitializer
    {
        #region ctor()

        [MethodImpl(MethodImplOptions.NoInlining)]
        StartupInitializer() {
            Initialization.StartupHelper.EnsureInitialized();
        }

        #endregion
    }
}

/*
 * Declares an empty internal class whose constructor does nothing, with warning 1591 (missing XML
 * comments) turned off around it.
 */
#pragma warning disable 1591

namespace Bootstrapping {
    
    internal class Bootstrapper {
        
        public Bootstrapper() {
        }
    }
}

#pragma warning restore 1591

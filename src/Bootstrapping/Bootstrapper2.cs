#pragma warning disable 1591

namespace Bootstrapping {
    
    internal class Bootstrapper2 {
        
        public Bootstrapper2() {
        }
    }
}

#pragma warning restore 1591

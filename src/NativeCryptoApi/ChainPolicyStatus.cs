/*
 * Sequential struct holding a size, error, chain and element indexes, and an extra-status pointer.
 */
using System;
namespace NativeCryptoApi
{
    internal struct ChainPolicyStatus
    {
        public int Size;
        public int Error;
        public int ChainIndex;
        public int ElementIndex;
        public IntPtr ExtraPolicyStatus;
    }
}

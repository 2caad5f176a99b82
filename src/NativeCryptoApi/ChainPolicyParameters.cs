/*
 * Sequential struct holding a size, flags and an extra-parameters pointer.
 */
using System;
namespace NativeCryptoApi
{
    internal struct ChainPolicyParameters
    {
        public int Size;
        public int Flags;
        public IntPtr ExtraPolicyParameters;
    }
}

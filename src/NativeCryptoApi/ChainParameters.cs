/*
 * Sequential struct holding a size, usage type and counted identifier pointer.
 */
using System;
namespace NativeCryptoApi
{
    internal struct ChainParameters
    {
        public int Size;
        public int UsageType;
        public int UsageIdentifierCount;
        public IntPtr UsageIdentifiers;
    }
}

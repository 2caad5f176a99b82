/*
 * Pairs a byte length with a pointer to the data, in declaration order.
 */
using System;
namespace NativeCryptoApi
{
    internal struct DataBlob
    {
        public int Length;
        public IntPtr Data;
    }
}

/*
 * Holds integer Sequence, Checksum and Epoch fields plus a native Extra pointer.
 */
using System;
namespace NativeStatStructs
{
    internal struct NativeStatInfo
    {
        public int Sequence;
        public int Checksum;
        public int Epoch;
        public IntPtr Extra;
    }
}

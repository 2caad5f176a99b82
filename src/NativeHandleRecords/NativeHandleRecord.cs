/*
 * Holds native Handle and Owner pointers plus integer Bits and Mask fields.
 */
using System;
namespace NativeHandleRecords
{
    internal struct NativeHandleRecord
    {
        public IntPtr Handle;
        public int Bits;
        public int Mask;
        public IntPtr Owner;
    }
}

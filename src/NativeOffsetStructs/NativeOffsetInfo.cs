/*
 * Pairs an integer Offset with a native Pointer.
 */
using System;
namespace NativeOffsetStructs
{
    internal struct NativeOffsetInfo
    {
        public int Offset;
        public IntPtr Pointer;
    }
}

/*
 * Pairs an integer Count with a native Cursor pointer.
 */
using System;
namespace NativeCounterStructs
{
    internal struct NativeCounterInfo
    {
        public int Count;
        public IntPtr Cursor;
    }
}

using System;
namespace NativeIntPairs
{
    internal struct NativeHandleTriple
    {
        public int Flags;
        public int Value;
        public IntPtr Handle;
    }
}

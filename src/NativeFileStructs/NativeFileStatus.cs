using System;
namespace NativeFileStructs
{
    internal struct NativeFileStatus
    {
        public int Size;
        public int Attributes;
        public int Mode;
        public int Owner;
        public IntPtr Reserved;
    }
}

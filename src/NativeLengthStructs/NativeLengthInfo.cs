using System;
namespace NativeLengthStructs
{
    internal struct NativeLengthInfo
    {
        public int Capacity;
        public IntPtr Storage;
    }
}

using System;
namespace NativeTokenStructs
{
    internal struct NativeTokenInfo
    {
        public int Token;
        public IntPtr Reference;
    }
}

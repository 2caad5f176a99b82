using System;
namespace NativeCallbackStructs
{
    internal struct NativeCallbackInfo
    {
        public int Id;
        public int Status;
        public int Code;
        public IntPtr Context;
    }
}

/*
 * Groups an Id, a Status and a native Context pointer in sequential layout.
 */
using System;
namespace NativeBufferStructs
{
    internal struct NativeBufferInfo
    {
        public int Id;
        public int Status;
        public IntPtr Context;
    }
}

using System;
using System.Runtime.InteropServices;
namespace NativeWideStrings
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct NativeWideStringRecord
    {
        [MarshalAs(UnmanagedType.LPWStr)]
        public string ServiceName;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string DisplayName;
        public int Version;
        public int Priority;
        public int Timeout;
        public IntPtr Data;
        public int Length;
    }
}

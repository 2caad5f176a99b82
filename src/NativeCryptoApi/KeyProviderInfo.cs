/*
 * Sequential struct whose two strings marshal as pointers to null-terminated UTF-16 text, followed
 * by a provider type, flags, a counted parameter pointer and a key number.
 */
using System;
using System.Runtime.InteropServices;
namespace NativeCryptoApi
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct KeyProviderInfo
    {
        [MarshalAs(UnmanagedType.LPWStr)]
        public string ContainerName;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string ProviderName;
        public int ProviderType;
        public int Flags;
        public int ProviderParamCount;
        public IntPtr ProviderParams;
        public int KeyNumber;
    }
}

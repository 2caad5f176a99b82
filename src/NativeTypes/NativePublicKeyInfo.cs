/*
 * Holds three pointer-and-length pairs copied from a certificate record, so they can be passed by
 * reference to the public-key import calls.
 */
using System;
using System.Runtime.CompilerServices;

namespace NativeTypes
{
    internal struct NativePublicKeyInfo
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NativePublicKeyInfo(WinApiStructures.CertificateInfoRecord info) {
            Initialization.StartupHelper.EnsureInitialized();

            // Only the pointers are copied, so the native memory they point to must stay valid for
            // as long as this struct is in use.
            ObjectIdPtr = info.Issuer;
            ObjectIdLength = info.Revocation;
            ParametersPtr = info.Thumbprint;
            ParametersLength = info.ThumbprintSize;
            KeyDataPtr = info.Store;
            KeyDataLength = info.StoreFlags;
        }

        public IntPtr ObjectIdPtr;
        public int ObjectIdLength;
        public IntPtr ParametersPtr;
        public int ParametersLength;
        public IntPtr KeyDataPtr;
        public int KeyDataLength;
    }
}

/*
 * Holds the subject public key fields copied from a certificate record, in the native
 * CERT_PUBLIC_KEY_INFO layout (algorithm object identifier, parameters blob, key bit string), so
 * they can be passed by reference to the public-key import calls.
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
            AlgorithmId = info.PublicKeyAlgorithmId;
            ParametersLength = info.PublicKeyParametersLength;
            Parameters = info.PublicKeyParameters;
            KeyLength = info.PublicKeyLength;
            KeyData = info.PublicKey;
            KeyUnusedBits = info.PublicKeyUnusedBits;
        }

        public IntPtr AlgorithmId;
        public int ParametersLength;
        public IntPtr Parameters;
        public int KeyLength;
        public IntPtr KeyData;
        public int KeyUnusedBits;
    }
}

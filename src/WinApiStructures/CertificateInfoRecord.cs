/*
 * Describes a certificate record whose fields are each tagged through WinApiField with the Windows
 * data type they stand for, so attribute-reading code can lay the record out natively. The fields
 * follow the native CERT_INFO: each blob is a DWORD size followed by its pointer, each algorithm
 * identifier starts with an object-identifier string, and the validity bounds are FILETIME values.
 */
using System;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.InteropServices;
using WinApiMarshalling;
using EnterpriseDT.Mentalis.Security;
using EnterpriseDT.Mentalis.Security.Certificates;



namespace WinApiStructures
{
    internal struct CertificateInfoRecord
    {
        [WinApiField(WinAPIDataType.DWORD)]
        public int Version;

        [WinApiField(WinAPIDataType.DWORD)]
        public int SerialNumberLength;

        [WinApiField(WinAPIDataType.LPBYTE)]
        public IntPtr SerialNumber;

        [WinApiField(WinAPIDataType.LPSTR)]
        public IntPtr SignatureAlgorithmId;

        [WinApiField(WinAPIDataType.DWORD)]
        public int SignatureAlgorithmParametersLength;

        [WinApiField(WinAPIDataType.LPBYTE)]
        public IntPtr SignatureAlgorithmParameters;

        [WinApiField(WinAPIDataType.DWORD)]
        public int IssuerLength;

        [WinApiField(WinAPIDataType.LPBYTE)]
        public IntPtr Issuer;

        /// <summary>
        /// Held in a long because a FILETIME is a 64-bit count; NotAfter below uses the same
        /// representation.
        /// </summary>
        [WinApiField(WinAPIDataType.FILETIME)]
        public long NotBefore;

        [WinApiField(WinAPIDataType.FILETIME)]
        public long NotAfter;

        [WinApiField(WinAPIDataType.DWORD)]
        public int SubjectLength;

        [WinApiField(WinAPIDataType.LPBYTE)]
        public IntPtr Subject;

        [WinApiField(WinAPIDataType.LPSTR)]
        public IntPtr PublicKeyAlgorithmId;

        [WinApiField(WinAPIDataType.DWORD)]
        public int PublicKeyParametersLength;

        [WinApiField(WinAPIDataType.LPBYTE)]
        public IntPtr PublicKeyParameters;

        [WinApiField(WinAPIDataType.DWORD)]
        public int PublicKeyLength;

        [WinApiField(WinAPIDataType.LPBYTE)]
        public IntPtr PublicKey;

        [WinApiField(WinAPIDataType.DWORD)]
        public int PublicKeyUnusedBits;

        [WinApiField(WinAPIDataType.DWORD)]
        public int IssuerUniqueIdLength;

        [WinApiField(WinAPIDataType.LPBYTE)]
        public IntPtr IssuerUniqueId;

        [WinApiField(WinAPIDataType.DWORD)]
        public int IssuerUniqueIdUnusedBits;

        [WinApiField(WinAPIDataType.DWORD)]
        public int SubjectUniqueIdLength;

        [WinApiField(WinAPIDataType.LPBYTE)]
        public IntPtr SubjectUniqueId;

        [WinApiField(WinAPIDataType.DWORD)]
        public int SubjectUniqueIdUnusedBits;

        [WinApiField(WinAPIDataType.DWORD)]
        public int ExtensionCount;

        /// <summary>
        /// The only field tagged LPVOID; every other pointer field is tagged as a byte or string
        /// pointer.
        /// </summary>
        [WinApiField(WinAPIDataType.LPVOID)]
        public IntPtr Extensions;
    }
}

/*
 * Describes a certificate record whose fields are each tagged through WinApiField with the Windows
 * data type they stand for, so attribute-reading code can lay the record out natively. Pointer
 * fields pair with DWORD sizes for the key, signature and thumbprint, and the validity bounds are
 * FILETIME values.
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
        public int Size;

        [WinApiField(WinAPIDataType.LPBYTE)]
        public IntPtr Certificate;

        [WinApiField(WinAPIDataType.LPSTR)]
        public IntPtr Subject;

        [WinApiField(WinAPIDataType.DWORD)]
        public int KeySize;

        [WinApiField(WinAPIDataType.LPBYTE)]
        public IntPtr KeyData;

        [WinApiField(WinAPIDataType.DWORD)]
        public int SignatureSize;

        [WinApiField(WinAPIDataType.LPBYTE)]
        public IntPtr SignatureData;

        /// <summary>
        /// Held in a long because a FILETIME is a 64-bit count; NotAfter below uses the same
        /// representation.
        /// </summary>
        [WinApiField(WinAPIDataType.FILETIME)]
        public long NotBefore;

        [WinApiField(WinAPIDataType.FILETIME)]
        public long NotAfter;

        [WinApiField(WinAPIDataType.DWORD)]
        public int Usage;

        [WinApiField(WinAPIDataType.LPBYTE)]
        public IntPtr UsageData;

        [WinApiField(WinAPIDataType.LPSTR)]
        public IntPtr Issuer;

        [WinApiField(WinAPIDataType.DWORD)]
        public int Revocation;

        /// <summary>
        /// Unlike the key and signature pairs, the pointer here comes before its size field.
        /// </summary>
        [WinApiField(WinAPIDataType.LPBYTE)]
        public IntPtr Thumbprint;

        [WinApiField(WinAPIDataType.DWORD)]
        public int ThumbprintSize;

        [WinApiField(WinAPIDataType.LPBYTE)]
        public IntPtr Store;

        [WinApiField(WinAPIDataType.DWORD)]
        public int StoreFlags;

        [WinApiField(WinAPIDataType.DWORD)]
        public int Provider;

        [WinApiField(WinAPIDataType.LPBYTE)]
        public IntPtr ProviderData;

        [WinApiField(WinAPIDataType.DWORD)]
        public int Purpose;

        [WinApiField(WinAPIDataType.DWORD)]
        public int Algorithm;

        [WinApiField(WinAPIDataType.LPBYTE)]
        public IntPtr AlgorithmParameters;

        [WinApiField(WinAPIDataType.DWORD)]
        public int Status;

        [WinApiField(WinAPIDataType.DWORD)]
        public int ReservedFlags;

        /// <summary>
        /// The only field tagged LPVOID; every other pointer field is tagged as a byte or string
        /// pointer.
        /// </summary>
        [WinApiField(WinAPIDataType.LPVOID)]
        public IntPtr Context;
    }
}

/*
 * Builds self-signed certificates through crypt32's CertCreateSelfSignCertificate. The key is
 * either newly generated in a uniquely named key container or taken from the container of a
 * caller-supplied RSACryptoServiceProvider. Both paths encode the issuer string into a native name
 * blob, convert the settings' start and end dates, point a key-provider record at the container
 * and marshal any extensions into unmanaged memory through MarshalExtensions. Each path first asks
 * for a certificate with an explicit signature algorithm and, if no context comes back, repeats
 * the call with no algorithm so the API uses its default. Every unmanaged buffer is released in a
 * finally block whether or not creation succeeds, and so are the provider context and key handle
 * in the generating path.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using EnterpriseDT.Mentalis.Security;
using EnterpriseDT.Mentalis.Security.Certificates;

namespace EnterpriseDT.Mentalis.Security.Tools
{
    /// <summary>
    ///  A class helping you generate self-signed X.509 certificates, a.k.a. root certificates.
    /// </summary>
    public static class X509CertificateGenerator
    {

        /// <summary>
        /// Creates a self-signed X.509 certificate with contained, using a specified RSA keypair.
        /// </summary>
        /// <param name="key">An RSA key that will be used to create the X.509 certificate. Note that the generator imports the private
        /// part of the key too, so if you wish to export it, make sure to set the ipkStore parameter of the RSACryptoServiceProvider
        /// constructor when initializing it.
        /// </param>
        /// <param name="issuerName">The distinguished name of the issuer. This can be something like CN=TheNameOfTheCertificate. It generally doesn't matter, but don't leave it empty.</param>
        /// <returns>Returns an X509Certificate instance.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static X509Certificate Create(RSACryptoServiceProvider key, string issuerName)
        {
            // Passes null settings, so the three-argument overload substitutes a new
            // CertificateSettings; the X509Certificate2 it returns is handed back here as its base
            // type.
            return Create(key, issuerName, null);
        }

        /// <summary>
        /// Creates a self-signed X.509 certificate with contained, using a randomly generated RSA keypair.
        /// </summary>
        /// <param name="keysize">The size of the key that would be used to create the keypair. Common values are 1024 or 2048.</param>
        /// <param name="issuerName">The distinguished name of the issuer. This can be something like CN=TheNameOfTheCertificate. It generally doesn't matter, but don't leave it empty.</param>
        /// <param name="settings">A CertificateSettings instance containing extra X509 certificate settings.</param>
        /// <returns>Returns an X.509 certificate.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static X509Certificate2 Create(int keysize, string issuerName, CertificateSettings settings)
        {
            // A null settings object is replaced rather than rejected, so dates, flags and
            // extensions come from whatever a new CertificateSettings holds.
            if (settings == null)
                settings = new CertificateSettings();
            // Starts as an empty list so the finally block has something to walk even if an
            // exception fires before MarshalExtensions runs.
            List<IntPtr> lpExtensionIntPtrs = new List<IntPtr>();
            var issuerBlob = new EncodedNameBlob();
            // A fresh GUID gives the container a name that does not exist yet, which the
            // new-keyset flag on the next call requires. The same name goes into the key-provider
            // record, which links the certificate to this container.
            var keyContainerName = Guid.NewGuid().ToString();
            // provider receives the provider context handle and generatedKey the generated key
            // handle. Zero means not acquired, and the finally block checks for it before releasing
            // either one.
            int generatedKey = 0;
            int provider = 0;
            IntPtr certificate;
            byte[] issuer_name;
            uint issuer_length;
            SystemTime startdate, enddate;
            KeyProviderInfo privateKey;
            CRYPT_ALGORITHM_IDENTIFIER signatureAlgorithm;
            X509Certificate2 returnValue;
            try
            {
                if (NativeCryptoApi.NativeMethods.CryptAcquireContextByName(ref provider, keyContainerName, null, 1, 8) == 0) // PROV_RSA_FULL, CRYPT_NEWKEYSET
                {
                    throw new CryptographicException("Couldn't acquire crypto service provider context.");
                }
                // The flags argument carries the key length in its upper 16 bits and the
                // exportable bit in bit 0, so keysize 2048 gives 2048 << 16 | 1 = 134217729. The
                // algorithm argument 1 matches the KeyNumber of 1 set below, so the certificate
                // refers to the key generated here.
                if (NativeCryptoApi.NativeMethods.CryptGenKey(provider, new IntPtr(1), keysize << 16 | 0x01, //CRYPT_EXPORTABLE
                ref generatedKey) == 0)
                {
                    throw new CryptographicException("Couldn't generate key.");
                }
                certificate = IntPtr.Zero;
                issuer_name = null;
                issuer_length = 0;
                // CertStrToName runs twice. This first call passes a null buffer to learn the
                // encoded length in issuer_length, and the second fills a buffer of exactly that
                // size. A false result means the distinguished-name string could not be parsed.
                if (CertStrToName(1, issuerName, 3, IntPtr.Zero, null, ref issuer_length, IntPtr.Zero)) // X509_ASN_ENCODING, CERT_X500_NAME_STR
                {
                    issuer_name = new byte[issuer_length];
                    CertStrToName(1, issuerName, 3, IntPtr.Zero, issuer_name, ref issuer_length, IntPtr.Zero);
                }
                else
                {
                    throw new CryptographicException("Cannot encode the issuer name! Please check whether the string is in a valid format.");
                }
                // The encoded name is copied to unmanaged memory because the blob holds a raw
                // pointer. The same blob serves as both subject and issuer, which is what makes
                // the certificate self-signed.
                issuerBlob.EncodedData = Marshal.AllocHGlobal(issuer_name.Length);
                Marshal.Copy(issuer_name, 0, issuerBlob.EncodedData, issuer_name.Length);
                issuerBlob.EncodedLength = issuer_name.Length;

                // Fields are copied one by one with no time-zone conversion, so the settings'
                // DateTime values reach the API exactly as given.
                startdate = DateTimeToSystemTime(settings.StartDate);
                enddate = DateTimeToSystemTime(settings.EndDate);

                signatureAlgorithm = new CRYPT_ALGORITHM_IDENTIFIER();

                // An explicit signature-algorithm OID with empty parameters. If the API rejects
                // it, the fallback below passes no algorithm at all.
                signatureAlgorithm.pszObjId = "1.2.840.113549.1.1.11";
                signatureAlgorithm.Parameters.cbData = 0;
                signatureAlgorithm.Parameters.pbData = IntPtr.Zero;

                // Tells the API which container and key pair to attach to the certificate. A null
                // ProviderName selects the default provider for the type, matching the null
                // provider name used when the container was acquired.
                privateKey = new KeyProviderInfo();
                privateKey.ContainerName = keyContainerName;
                privateKey.ProviderName = null;
                privateKey.ProviderType = 1; // PROV_RSA_FULL
                privateKey.Flags = 0;
                privateKey.ProviderParamCount = 0;
                privateKey.Reserved = IntPtr.Zero;
                privateKey.KeyNumber = 1;  // AT_KEYEXCHANGE
                // Replaces the empty list with one whose first element is the native extensions
                // pointer, or IntPtr.Zero when there are none, so index 0 always exists for the
                // calls below.
                lpExtensionIntPtrs = MarshalExtensions(settings.Extensions);

                // Passing the acquired context makes the API sign with the key held through that
                // handle.
                certificate = CreateSelfSignCertificate(new IntPtr(provider), ref issuerBlob, settings.GetFlags(), ref privateKey,
                    signatureAlgorithm,
                    ref startdate, ref enddate, lpExtensionIntPtrs[0]);
                if (certificate == IntPtr.Zero)
                {
                    // Same native entry point, declared with an IntPtr algorithm parameter so
                    // IntPtr.Zero can be passed and the API picks its default signature algorithm.
                    certificate = CreateSelfSignCertificateDefaultAlgorithm(new IntPtr(provider), ref issuerBlob, settings.GetFlags(), ref privateKey, IntPtr.Zero,
                            ref startdate, ref enddate, lpExtensionIntPtrs[0]);
                    if (certificate == IntPtr.Zero)
                    {
                        throw new CryptographicException("Couldn't create self-signed certificate");
                    }
                }
                // Wraps the native certificate context that the API returned.
                returnValue = new X509Certificate2(certificate);
            }
            finally
            {
                // Every release is guarded by a zero check, because an exception may have fired
                // before the matching allocation took place.
                if (issuerBlob.EncodedData != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(issuerBlob.EncodedData);
                }
                if(lpExtensionIntPtrs != null && lpExtensionIntPtrs.Count > 0)
                {
                    foreach (var ptr in lpExtensionIntPtrs)
                    {
                        if (ptr != IntPtr.Zero)
                            Marshal.FreeHGlobal(ptr);
                    }
                }
                // The handles are released only after the certificate exists. The key pair itself
                // remains in the named container that the certificate's provider record points to.
                if (generatedKey != 0)
                    NativeCryptoApi.NativeMethods.CryptDestroyKey(generatedKey);
                if (provider != 0)
                    NativeCryptoApi.NativeMethods.CryptReleaseContext(provider, 0);
            }
            return returnValue;
        }

        /// <summary>
        /// Creates a self-signed X.509 certificate with a specified RSA keypair. This is the most general method,
        /// but you should be aware of a few things:
        /// Unless you set the ipkStore parameter of the RSA key constructor, you won't be able to export the private key. This is probably
        /// a good thing on the short run, unless of course you're about to create a root certificate, in which case you will need to store the
        /// private key in a file for future use.
        /// </summary>
        /// <param name="key">An RSA key that will be used to create the X.509 certificate. Note that the generator imports the private
        /// part of the key too, so if you wish to export it, make sure to set the ipkStore of the RSACryptoServiceProvider
        /// constructor when initializing it.
        /// </param>
        /// <param name="issuerName">The distinguished name of the issuer. This can be something like CN=TheNameOfTheCertificate. It generally doesn't matter, but don't leave it empty.</param>
        /// <param name="settings">A CertificateSettings instance containing extra X509 certificate settings.</param>
        /// <returns>Returns an X.509 certificate.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static X509Certificate2 Create(RSACryptoServiceProvider key, string issuerName, CertificateSettings settings)
        {
            if (settings == null)
                settings = new CertificateSettings();
            // The supplied key's container name, provider name, provider type and key number are
            // copied into the key-provider record, which is how the API locates the private key,
            // since no provider handle is passed.
            CspKeyContainerInfo cspInfo = key.CspKeyContainerInfo;
            IntPtr cert = IntPtr.Zero;
            byte[] issuer_name = null;
            uint issuer_length = 0;
            List<IntPtr> lpExtensionIntPtrs = new List<IntPtr>();
            // Encoding happens before the try block, so an unparsable issuer string throws before
            // any unmanaged memory is allocated.
            if (CertStrToName(1, issuerName, 3, IntPtr.Zero, null, ref issuer_length, IntPtr.Zero)) // X509_ASN_ENCODING, CERT_X500_NAME_STR
            {
                issuer_name = new byte[issuer_length];
                CertStrToName(1, issuerName, 3, IntPtr.Zero, issuer_name, ref issuer_length, IntPtr.Zero);
            }
            else
            {
                throw new CryptographicException("Cannot encode the issuer name! Please check whether the string is in a valid format.");
            }

            EncodedNameBlob issuerBlob = new EncodedNameBlob();
            
            try
            {

                issuerBlob.EncodedData = Marshal.AllocHGlobal(issuer_name.Length);
                Marshal.Copy(issuer_name, 0, issuerBlob.EncodedData, issuer_name.Length);
                issuerBlob.EncodedLength = issuer_name.Length;

                SystemTime creationDate = DateTimeToSystemTime(settings.StartDate);
                SystemTime expirationDate = DateTimeToSystemTime(settings.EndDate);

                KeyProviderInfo privateKey = new KeyProviderInfo();
                privateKey.ContainerName = cspInfo.KeyContainerName;
                privateKey.ProviderName = cspInfo.ProviderName;
                privateKey.ProviderType = cspInfo.ProviderType;
                privateKey.Flags = 0;
                privateKey.ProviderParamCount = 0;
                privateKey.Reserved = IntPtr.Zero;
                privateKey.KeyNumber = (int)cspInfo.KeyNumber;
                lpExtensionIntPtrs = MarshalExtensions(settings.Extensions);

                CRYPT_ALGORITHM_IDENTIFIER signatureAlgorithm = new CRYPT_ALGORITHM_IDENTIFIER();

                signatureAlgorithm.pszObjId = "1.2.840.113549.1.1.11";
                signatureAlgorithm.Parameters.cbData = 0;
                signatureAlgorithm.Parameters.pbData = IntPtr.Zero;

                // With IntPtr.Zero as the provider handle, the API acquires the provider from the
                // key-provider record, so that record has to describe an existing container
                // holding the key.
                cert = CreateSelfSignCertificate(IntPtr.Zero, ref issuerBlob, settings.GetFlags(), ref privateKey,
                    signatureAlgorithm,
                    ref creationDate, ref expirationDate, lpExtensionIntPtrs[0]);

                if (cert == IntPtr.Zero)
                {
                    cert = CreateSelfSignCertificateDefaultAlgorithm(IntPtr.Zero, ref issuerBlob, settings.GetFlags(), ref privateKey, IntPtr.Zero,
                            ref creationDate, ref expirationDate, lpExtensionIntPtrs[0]);

                    if (cert == IntPtr.Zero)
                    {
                        throw new CryptographicException("Couldn't create self-signed certificate");
                    }
                }
                // Returning inside try still runs the finally block, so the name blob and
                // extension buffers are freed after the managed certificate has been built.
                return new X509Certificate2(cert);
            }
            finally
            {

                if (issuerBlob.EncodedData != IntPtr.Zero)
                    Marshal.FreeHGlobal(issuerBlob.EncodedData);
                if (lpExtensionIntPtrs != null && lpExtensionIntPtrs.Count > 0)
                {
                    foreach (var ptr in lpExtensionIntPtrs)
                    {
                        if (ptr != IntPtr.Zero)
                            Marshal.FreeHGlobal(ptr);
                    }
                }
            }
        }

        /// <summary>
        /// Converts an extension collection to a format readable to unmanaged code, and does this
        /// for all extensions in the collection.
        /// </summary>
        /// <param name="extensions">An X509ExtensionCollection instance.</param>
        /// <returns>Returns the list of allocated pointers; the first one points to the structure list.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static unsafe List<IntPtr> MarshalExtensions(X509ExtensionCollection extensions)
        {
            // Builds one native header plus one contiguous entry array and records every
            // allocation in the returned list, so the caller can free them all and pass index 0 to
            // the API.
            List<IntPtr> lpExtensionIntPtrs = new List<IntPtr>();
            // With no extensions the list holds a single IntPtr.Zero, which the API receives as
            // "no extensions" and which the caller's cleanup skips.
            if (extensions == null || extensions.Count == 0)
            {
                lpExtensionIntPtrs.Add(IntPtr.Zero);
                return lpExtensionIntPtrs;
            }
            // mySize is the marshalled size of one CertExtension. Entries are written back to
            // back, so entry n sits at ExtensionArray + n * mySize.
            int mySize = Marshal.SizeOf(typeof(CertExtension));
            CertExtensionArray p = new CertExtensionArray();
            // The header is registered first so it stays at index 0, with the entry array
            // following at index 1.
            IntPtr extensionArray = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(CertExtensionArray)));
            lpExtensionIntPtrs.Add(extensionArray);
            p.ExtensionCount = extensions.Count;
            p.ExtensionArray = Marshal.AllocHGlobal(mySize * extensions.Count);
            lpExtensionIntPtrs.Add(p.ExtensionArray);
            // The header can be written before the entries are filled because it stores only the
            // count and the array pointer.
            Marshal.StructureToPtr(p, extensionArray, false);

            // One managed struct is reused for every entry. StructureToPtr copies its current
            // values into the slot, so reusing it leaves earlier entries unchanged.
            CertExtension myExtension = new CertExtension();
            byte* context = (byte*)p.ExtensionArray.ToPointer();
            foreach (X509Extension extension in extensions)
            {
                // Each entry gets its own ANSI copy of the OID and its own copy of the raw value,
                // and both are added to the list. With two extensions the list holds six pointers:
                // the header, the array, then an OID and a value for each.
                myExtension.ExtensionId = Marshal.StringToHGlobalAnsi(extension.Oid.Value);
                lpExtensionIntPtrs.Add(myExtension.ExtensionId);
                myExtension.Critical = extension.Critical ? 1 : 0;
                byte[] data = extension.RawData;
                myExtension.ValueLength = data.Length;
                myExtension.ValueData = Marshal.AllocHGlobal(data.Length);
                Marshal.Copy(data, 0, myExtension.ValueData, data.Length);
                lpExtensionIntPtrs.Add(myExtension.ValueData);
                Marshal.StructureToPtr(myExtension, new IntPtr(context), false);
                // Advances to the next slot by exactly one marshalled entry.
                context += mySize;
            }
            return lpExtensionIntPtrs;
        }

        /// <summary>
        /// Converts a .NET DateTime to a SystemTime.
        /// </summary>
        /// <param name="dateTime">A .NET DateTime structure.</param>
        /// <returns>Returns a SystemTime structure.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static SystemTime DateTimeToSystemTime(DateTime dateTime)
        {
            // Each component is narrowed to short. DayOfWeek numbers Sunday as 0 in .NET, the same
            // convention as the native SYSTEMTIME.
            return new SystemTime {
                Milliseconds = (short)dateTime.Millisecond, 
                Second = (short)dateTime.Second, 
                Minute = (short)dateTime.Minute, 
                Hour = (short)dateTime.Hour, 
                Day = (short)dateTime.Day, 
                DayOfWeek = (short)dateTime.DayOfWeek, 
                Month = (short)dateTime.Month, 
                Year = (short)dateTime.Year
            };
        }

        // Original signature: typedef struct _CRYPTOAPI_BLOB
        // {
        //   DWORD cbData;
        //   BYTE *pbData;
        // }CRYPT_INTEGER_BLOB, *PCRYPT_INTEGER_BLOB, 
        // CRYPT_UINT_BLOB, *PCRYPT_UINT_BLOB, 
        // CRYPT_OBJID_BLOB, *PCRYPT_OBJID_BLOB, 
        // CERT_NAME_BLOB, *PCERT_NAME_BLOB, 
        // CERT_RDN_VALUE_BLOB, *PCERT_RDN_VALUE_BLOB, 
        // CERT_BLOB, *PCERT_BLOB, 
        // CRL_BLOB, *PCRL_BLOB, 
        // DATA_BLOB, *PDATA_BLOB, 
        // CRYPT_DATA_BLOB, *PCRYPT_DATA_BLOB, 
        // CRYPT_HASH_BLOB, *PCRYPT_HASH_BLOB, 
        // CRYPT_DIGEST_BLOB, *PCRYPT_DIGEST_BLOB, 
        // CRYPT_DER_BLOB, *PCRYPT_DER_BLOB, 
        // CRYPT_ATTR_BLOB, *PCRYPT_ATTR_BLOB;
        public struct CRYPTOAPI_BLOB
        {
            /// <summary>
            /// cbData counts the bytes at pbData. A zero count with a null pointer, as set for the
            /// algorithm parameters, means no data.
            /// </summary>
            public uint cbData;
            public IntPtr pbData;
        }

        /// <summary>
        /// Declared as a class so that passing it by value marshals a pointer to the structure,
        /// which the native algorithm parameter expects.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class CRYPT_ALGORITHM_IDENTIFIER
        {
            /// <summary>
            /// Marshalled as an ANSI string because the native OID field is a narrow-character
            /// pointer.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string pszObjId;

            public CRYPTOAPI_BLOB Parameters;
        }

        /// <summary>
        /// A byte count followed by a data pointer. EncodedLength must equal the number of bytes
        /// copied to EncodedData.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct EncodedNameBlob
        {
            public int EncodedLength;
            public IntPtr EncodedData;
        }

        /// <summary>
        /// Field order follows the native key-provider structure and must not change. LPWStr makes
        /// the container and provider names wide strings.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct KeyProviderInfo
        {
            [MarshalAs(UnmanagedType.LPWStr)]
            public string ContainerName;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string ProviderName;
            public int ProviderType;
            public int Flags;
            public int ProviderParamCount;
            public IntPtr Reserved;
            /// <summary>
            /// Selects which key pair in the container is used: the generating path sets 1, the
            /// other path the supplied key's own number.
            /// </summary>
            public int KeyNumber;
        }
        
        /// <summary>
        /// Returns a native certificate context, or IntPtr.Zero on failure, with the error
        /// available through SetLastError.
        /// </summary>
        [DllImport("crypt32.dll", SetLastError = true, EntryPoint = "CertCreateSelfSignCertificate")]
        static extern IntPtr CreateSelfSignCertificate(IntPtr hProv, ref EncodedNameBlob pSubjectIssuerBlob, uint flags, ref KeyProviderInfo pKeyProvInfo, CRYPT_ALGORITHM_IDENTIFIER pSignatureAlgorithm, ref SystemTime pStartTime, ref SystemTime pEndTime, IntPtr pExtensions);

        [DllImport("crypt32.dll", SetLastError = true, EntryPoint = "CertCreateSelfSignCertificate")]
        static extern IntPtr CreateSelfSignCertificateDefaultAlgorithm(IntPtr hProv, ref EncodedNameBlob pSubjectIssuerBlob, uint flags, ref KeyProviderInfo pKeyProvInfo, IntPtr pSignatureAlgorithm, ref SystemTime pStartTime, ref SystemTime pEndTime, IntPtr pExtensions);

        /// <summary>
        /// When pbEncoded is null, only the required length is written to pcbEncoded, which is what
        /// the first of each pair of calls relies on.
        /// </summary>
        [DllImport("crypt32.dll", SetLastError = true, EntryPoint = "CertStrToName")]
        static extern bool CertStrToName(uint dwCertEncodingType, string pszX500, uint dwStrType, IntPtr pvReserved, [In, Out] byte[] pbEncoded, ref uint pcbEncoded, IntPtr ppszErr);

        /// <summary>
        /// Native extension-list header: a count followed by a pointer to that many CertExtension
        /// entries stored contiguously.
        /// </summary>
        internal struct CertExtensionArray
        {
            public Int32 ExtensionCount;
            public IntPtr ExtensionArray;
        }

        /// <summary>
        /// Flattened native extension entry: an OID pointer, a critical flag stored as 0 or 1, then
        /// the value as a length and a data pointer.
        /// </summary>
        internal struct CertExtension
        {
            public IntPtr ExtensionId;
            public Int32 Critical;
            public Int32 ValueLength;
            public IntPtr ValueData;
        }

        /// <summary>
        /// Field order must match the native SYSTEMTIME, in which DayOfWeek sits between Month and
        /// Day. Each short is marshalled as an unsigned 16-bit value.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct SystemTime
        {
            [MarshalAs(UnmanagedType.U2)]
            public short Year;
            [MarshalAs(UnmanagedType.U2)]
            public short Month;
            [MarshalAs(UnmanagedType.U2)]
            public short DayOfWeek;
            [MarshalAs(UnmanagedType.U2)]
            public short Day;
            [MarshalAs(UnmanagedType.U2)]
            public short Hour;
            [MarshalAs(UnmanagedType.U2)]
            public short Minute;
            [MarshalAs(UnmanagedType.U2)]
            public short Second;
            [MarshalAs(UnmanagedType.U2)]
            public short Milliseconds;
        }
    }
}

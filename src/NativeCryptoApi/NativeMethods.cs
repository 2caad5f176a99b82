/*
 * Declares the P/Invoke entry points that the security layer calls in crypt32.dll, advapi32.dll
 * and kernel32.dll, plus helpers that turn Win32 failure codes into text. Several managed names
 * bind to one native function through EntryPoint. This lets the same call take an int or IntPtr
 * handle, a managed array or a raw pointer, or a different structure in one slot. Callers check
 * each int result. For calls declared with SetLastError, GetLastErrorMessage reads the failure and
 * formats it through FormatErrorMessage and the FormatMessage import.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeCryptoApi
{
    internal sealed class NativeMethods
    {
        /// <summary>
        /// Most functions here return a Win32 BOOL as int, where nonzero means success. Only
        /// declarations with SetLastError = true leave a code that Marshal.GetLastWin32Error, and
        /// so GetLastErrorMessage, will report.
        /// </summary>
        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern int CertCloseStore(IntPtr p0, int p1);

        /// <summary>
        /// The last argument is the previous match. Passing the result of one call continues the
        /// search from there, and the function releases that previous context, so the caller must
        /// not free it separately.
        /// </summary>
        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern IntPtr CertFindCertificateInStore(IntPtr p0, int p1, int p2, int p3, IntPtr p4, IntPtr p5);

        /// <summary>
        /// This alias and the next bind the same native function with a blob structure or a UTF-16
        /// string in the search-value slot. Neither sets SetLastError.
        /// </summary>
        [DllImport("crypt32.dll", EntryPoint = "CertFindCertificateInStore")]
        internal static extern IntPtr CertFindCertificateInStoreByBlob(IntPtr p0, int p1, int p2, int p3, 
            ref DataBlob p4, IntPtr p5);

        [DllImport("crypt32.dll", EntryPoint = "CertFindCertificateInStore")]
        internal static extern IntPtr CertFindCertificateInStoreByName(IntPtr p0, int p1, int p2, int p3, 
            [MarshalAs(UnmanagedType.LPWStr)] string p4, IntPtr p5);

        /// <summary>
        /// Each non-zero context that comes from a find, duplicate, create or issuer lookup needs
        /// exactly one matching call here.
        /// </summary>
        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern int CertFreeCertificateContext(IntPtr p0);

        /// <summary>
        /// Duplicating a context or a store adds a reference, so each duplicate needs its own free
        /// or close call.
        /// </summary>
        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern IntPtr CertDuplicateCertificateContext(IntPtr p0);

        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern IntPtr CertDuplicateStore(IntPtr p0);

        /// <summary>
        /// The PFX bytes are passed by reference as a blob and the password as UTF-16. A zero
        /// result means the import failed.
        /// </summary>
        [DllImport("crypt32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        internal static extern IntPtr PFXImportCertStore(ref DataBlob p0, 
            string p1, int p2);

        [DllImport("crypt32.dll", CharSet = CharSet.Unicode)]
        internal static extern int PFXVerifyPassword(ref DataBlob p0, 
            string p1, int p2);

        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern int PFXIsPFXBlob(ref DataBlob p0);

        /// <summary>
        /// The string in the last slot is marshalled as ANSI. The WithParams alias below passes a
        /// blob there instead and does not set SetLastError.
        /// </summary>
        [DllImport("crypt32.dll", SetLastError = true, CharSet = CharSet.Ansi)]
        internal static extern IntPtr CertOpenStore(IntPtr p0, int p1, int p2, int p3, string p4);

        [DllImport("crypt32.dll", EntryPoint = "CertOpenStore")]
        internal static extern IntPtr CertOpenStoreWithParams(IntPtr p0, int p1, IntPtr p2, int p3, 
            ref DataBlob p4);

        /// <summary>
        /// Both forms follow the two-call pattern. A call with a null buffer writes the needed size
        /// into the last argument, and a second call with a buffer of that size fills it.
        /// </summary>
        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern int CertGetCertificateContextProperty(IntPtr p0, int p1, 
            byte[] p2, ref int p3);

        [DllImport("crypt32.dll", EntryPoint = "CertGetCertificateContextProperty", SetLastError = true)]
        internal static extern int CertGetCertificateContextPropertyByPointer(IntPtr p0, int p1, 
            IntPtr p2, ref int p3);

        [DllImport("crypt32.dll")]
        internal static extern int CertGetNameStringA(IntPtr p0, int p1, int p2, IntPtr p3, 
            IntPtr p4, int p5);

        /// <summary>
        /// Given a null pointer, this form only writes the needed size into the last argument.
        /// CryptExportKeyToBuffer can then fill a managed array of that size.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern int CryptExportKey(int p0, int p1, int p2, int p3, IntPtr p4, 
            ref int p5);

        [DllImport("advapi32.dll", EntryPoint = "CryptExportKey", SetLastError = true)]
        internal static extern int CryptExportKeyToBuffer(int p0, int p1, int p2, int p3, byte[] p4, 
            ref int p5);

        /// <summary>
        /// The two acquire forms differ only in how the provider handle comes back, as IntPtr or as
        /// int. Each is released with the CryptReleaseContext form of the same type.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern int CryptAcquireContextA(ref IntPtr p0, IntPtr p1, string p2, 
            int p3, int p4);

        [DllImport("advapi32.dll", EntryPoint = "CryptAcquireContextA", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern int CryptAcquireContextByName(ref int p0, string p1, string p2, 
            int p3, int p4);

        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern int CryptReleaseContext(int p0, int p1);

        [DllImport("advapi32.dll", EntryPoint = "CryptReleaseContext", SetLastError = true)]
        internal static extern int CryptReleaseContextByHandle(IntPtr p0, int p1);

        [DllImport("crypt32.dll", EntryPoint = "CertFindCertificateInStore")]
        internal static extern IntPtr CertFindCertificateInStoreByRef(IntPtr p0, int p1, int p2, int p3, 
            ref DataBlob p4, IntPtr p5);

        /// <summary>
        /// Unlike most of these imports, this one returns a comparison rather than a BOOL: negative
        /// before the validity period, positive after it, zero inside it. A zero time pointer means
        /// the current time.
        /// </summary>
        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern int CertVerifyTimeValidity(IntPtr p0, IntPtr p1);

        /// <summary>
        /// The object identifier is marshalled as an ANSI string. The returned pointer points into
        /// the extension array passed in and is not freed on its own.
        /// </summary>
        [DllImport("crypt32.dll", CharSet = CharSet.Ansi)]
        internal static extern IntPtr CertFindExtension([MarshalAs(UnmanagedType.LPStr)] 
            string p0, int p1, IntPtr p2);

        /// <summary>
        /// Size and fill follow the two-call pattern through the last argument.
        /// CryptDecodeObjectFromBytes is the same call with the encoded input given as a managed
        /// array.
        /// </summary>
        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern int CryptDecodeObject(int p0, IntPtr p1, IntPtr p2, int p3, 
            int p4, IntPtr p5, ref int p6);

        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern int CertGetPublicKeyLength(int p0, IntPtr p1);

        [DllImport("crypt32.dll", CharSet = CharSet.Ansi)]
        internal static extern IntPtr CertFindRDNAttr(string p0, IntPtr p1);

        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern int CertGetIntendedKeyUsage(int p0, IntPtr p1, IntPtr p2, int p3);

        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern int CertGetEnhancedKeyUsage(IntPtr p0, int p1, IntPtr p2, 
            ref int p3);

        /// <summary>
        /// The chain context comes back through the last argument and must be released with
        /// CertFreeCertificateChain.
        /// </summary>
        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern int CertGetCertificateChain(IntPtr p0, IntPtr p1, IntPtr p2, 
            IntPtr p3, ref ChainParameters p4, int p5, IntPtr p6, 
            ref IntPtr p7);

        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern void CertFreeCertificateChain(IntPtr p0);

        /// <summary>
        /// A nonzero return only means the check could be carried out. The verdict itself is
        /// written into the status structure passed last.
        /// </summary>
        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern int CertVerifyCertificateChainPolicy(IntPtr p0, IntPtr p1, 
            ref ChainPolicyParameters p2, 
            ref ChainPolicyStatus p3);

        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern IntPtr CertGetIssuerCertificateFromStore(IntPtr p0, IntPtr p1, 
            IntPtr p2, ref int p3);

        /// <summary>
        /// Of the three ref arguments, the first receives the provider or key handle and the second
        /// the key spec. The third tells whether the caller owns that handle and must release it.
        /// </summary>
        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern int CryptAcquireCertificatePrivateKey(IntPtr p0, int p1, IntPtr p2, 
            ref int p3, ref int p4, ref int p5);

        [DllImport("crypt32.dll", EntryPoint = "CryptAcquireCertificatePrivateKey", SetLastError = true)]
        internal static extern int CryptAcquireCertificatePrivateKeyByHandle(IntPtr p0, int p1, IntPtr p2, 
            ref IntPtr p3, ref int p4, ref int p5);

        /// <summary>
        /// The buffer size follows the two-call pattern on the last argument. A count of minus one
        /// in the first ref argument means every usage is valid.
        /// </summary>
        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern int CertGetValidUsages(int p0, IntPtr p1, ref int p2, IntPtr p3, 
            ref int p4);

        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern int CertAddCertificateContextToStore(IntPtr p0, IntPtr p1, int p2, 
            IntPtr p3);

        /// <summary>
        /// This call frees the context passed in whether or not it succeeds, so the caller must not
        /// free it again afterwards.
        /// </summary>
        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern int CertDeleteCertificateFromStore(IntPtr p0);

        /// <summary>
        /// If the blob's data pointer is zero, the call only fills in the required size. This
        /// declaration does not set SetLastError.
        /// </summary>
        [DllImport("crypt32.dll", CharSet = CharSet.Unicode)]
        internal static extern int PFXExportCertStoreEx(IntPtr p0, 
            ref DataBlob p1, string p2, IntPtr p3, int p4);

        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern int CertCompareCertificate(int p0, IntPtr p1, IntPtr p2);

        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern int CertSaveStore(IntPtr p0, int p1, int p2, int p3, 
            ref DataBlob p4, int p5);

        /// <summary>
        /// Builds a context from the encoded bytes at the pointer. The result is released with
        /// CertFreeCertificateContext.
        /// </summary>
        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern IntPtr CertCreateCertificateContext(int p0, IntPtr p1, int p2);

        /// <summary>
        /// Key handles from CryptGenKey, CryptImportKey and CryptGetUserKey are ints here and are
        /// released with CryptDestroyKey.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern int CryptGenKey(int p0, IntPtr p1, int p2, ref int p3);

        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern int CryptDestroyKey(int p0);

        /// <summary>
        /// Overloaded on the key blob, which is either a raw pointer or a managed array; both call
        /// the same native function.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern int CryptImportKey(int p0, IntPtr p1, int p2, int p3, int p4, 
            ref int p5);

        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern int CryptImportKey(int p0, byte[] p1, int p2, int p3, int p4, 
            ref int p5);

        /// <summary>
        /// Three shapes of one call, writing the output as an int, a byte array or a handle, with
        /// the size in the ref argument.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern int CryptGetKeyParam(int p0, int p1, ref int p2, ref int p3, int p4);

        [DllImport("advapi32.dll", EntryPoint = "CryptGetKeyParam", SetLastError = true)]
        internal static extern int CryptGetKeyParamBytes(int p0, int p1, byte[] p2, ref int p3, int p4);

        [DllImport("advapi32.dll", EntryPoint = "CryptGetKeyParam", SetLastError = true)]
        internal static extern int CryptGetKeyParamHandle(int p0, int p1, ref IntPtr p2, ref int p3, 
            int p4);

        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern int CryptGetProvParam(int p0, int p1, IntPtr p2, ref int p3, int p4);

        /// <summary>
        /// Fills the given number of bytes at the pointer with random data from the provider.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern int CryptGenRandom(int p0, int p1, IntPtr p2);

        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern int CryptSetKeyParam(int p0, int p1, byte[] p2, int p3);

        [DllImport("advapi32.dll", EntryPoint = "CryptSetKeyParam", SetLastError = true)]
        internal static extern int CryptSetKeyParamByRef(int p0, int p1, ref int p2, int p3);

        [DllImport("advapi32.dll", EntryPoint = "CryptSetKeyParam", SetLastError = true)]
        internal static extern int CryptSetKeyParamByBlob(int p0, int p1, 
            ref DataBlob p2, int p3);

        /// <summary>
        /// Encryption works in place. The ref length holds the data length on input and the result
        /// length on output, and the last argument is the buffer capacity. With a null buffer the
        /// call only reports the size needed.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern int CryptEncrypt(int p0, int p1, int p2, int p3, IntPtr p4, 
            ref int p5, int p6);

        [DllImport("advapi32.dll", EntryPoint = "CryptEncrypt", SetLastError = true)]
        internal static extern int CryptEncryptBytes(int p0, int p1, int p2, int p3, byte[] p4, 
            ref int p5, int p6);

        [DllImport("advapi32.dll", EntryPoint = "CryptEncrypt", SetLastError = true)]
        internal static extern int CryptEncryptByHandle(IntPtr p0, int p1, int p2, int p3, byte[] p4, 
            ref int p5, int p6);

        /// <summary>
        /// Decryption also works in place and can shrink the ref length to the plaintext size.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern int CryptDecrypt(int p0, int p1, int p2, int p3, byte[] p4, 
            ref int p5);

        [DllImport("advapi32.dll", EntryPoint = "CryptDecrypt", SetLastError = true)]
        internal static extern int CryptDecryptByHandle(IntPtr p0, int p1, int p2, int p3, byte[] p4, 
            ref int p5);

        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern int CryptFindCertificateKeyProvInfo(IntPtr p0, int p1, IntPtr p2);

        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern int CryptImportPublicKeyInfoEx(int p0, int p1, 
            ref NativeTypes.NativePublicKeyInfo p2, int p3, int p4, IntPtr p5, ref int p6);

        /// <summary>
        /// The hash calls do not set SetLastError, so GetLastErrorMessage does not report their
        /// failures. Each hash handle needs a matching CryptDestroyHash.
        /// </summary>
        [DllImport("advapi32.dll")]
        internal static extern int CryptCreateHash(int p0, int p1, int p2, int p3, out int p4);

        [DllImport("advapi32.dll", EntryPoint = "CryptCreateHash")]
        internal static extern int CryptCreateHashByHandle(IntPtr p0, int p1, int p2, int p3, out IntPtr p4);

        [DllImport("advapi32.dll")]
        internal static extern int CryptDuplicateHash(int p0, IntPtr p1, int p2, out int p3);

        [DllImport("advapi32.dll")]
        internal static extern int CryptDestroyHash(int p0);

        [DllImport("advapi32.dll", EntryPoint = "CryptDestroyHash")]
        internal static extern int CryptDestroyHashByHandle(IntPtr p0);

        [DllImport("advapi32.dll")]
        internal static extern int CryptHashData(int p0, byte[] p1, int p2, int p3);

        [DllImport("advapi32.dll", EntryPoint = "CryptHashData")]
        internal static extern int CryptHashDataByHandle(int p0, IntPtr p1, int p2, int p3);

        [DllImport("advapi32.dll")]
        internal static extern int CryptGetHashParam(int p0, int p1, byte[] p2, ref int p3, 
            int p4);

        /// <summary>
        /// The system allocates the memory for the output blob, which is freed with LocalFree. The
        /// string is an optional UTF-16 description stored with the data.
        /// </summary>
        [DllImport("crypt32.dll", CharSet = CharSet.Unicode)]
        internal static extern int CryptProtectData(ref DataBlob p0, string p1, 
            ref DataBlob p2, IntPtr p3, IntPtr p4, int p5, 
            ref DataBlob p6);

        /// <summary>
        /// Here the description comes back as a pointer in the second argument rather than as a
        /// string.
        /// </summary>
        [DllImport("crypt32.dll", CharSet = CharSet.Unicode)]
        internal static extern int CryptUnprotectData(ref DataBlob p0, IntPtr p1,
            ref DataBlob p2, IntPtr p3, IntPtr p4, int p5,
            ref DataBlob p6);

        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern int CryptSetHashParam(int p0, int p1, byte[] p2, int p3);

        [DllImport("advapi32.dll", EntryPoint = "CryptSetHashParam", SetLastError = true)]
        internal static extern int CryptSetHashParamByHandle(IntPtr p0, int p1, byte[] p2, int p3);

        /// <summary>
        /// Imports the public key described by NativePublicKeyInfo into the provider and returns a
        /// key handle through the out argument.
        /// </summary>
        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern int CryptImportPublicKeyInfo(int p0, 
            int p1, ref NativeTypes.NativePublicKeyInfo p2, out int p3);

        [DllImport("crypt32.dll", EntryPoint = "CryptImportPublicKeyInfo", SetLastError = true)]
        internal static extern int CryptImportPublicKeyInfoByHandle(IntPtr p0, 
            int p1, ref NativeTypes.NativePublicKeyInfo p2, out int p3);

        /// <summary>
        /// Both forms take the hash handle first, then the signature array and its length, then the
        /// public-key handle. p4 is an optional description, and neither form sets SetLastError.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Ansi)]
        internal static extern int CryptVerifySignatureA(int p0, byte[] p1, int p2, int p3, 
            IntPtr p4, int p5);

        [DllImport("advapi32.dll", EntryPoint = "CryptVerifySignatureA", CharSet = CharSet.Ansi)]
        internal static extern int CryptVerifySignatureByHandle(IntPtr p0, byte[] p1, int p2, int p3, 
            IntPtr p4, int p5);

        [DllImport("crypt32.dll", EntryPoint = "CryptDecodeObject", SetLastError = true)]
        internal static extern int CryptDecodeObjectFromBytes(int p0, IntPtr p1, 
            byte[] p2, int p3, int p4, IntPtr p5, ref int p6);

        /// <summary>
        /// The signature is sized and then received using the two-call pattern on the ref length.
        /// </summary>
        [DllImport("advapi32.dll")]
        internal static extern int CryptSignHash(int p0, int p1, IntPtr p2, int p3, byte[] p4, 
            ref int p5);

        [DllImport("advapi32.dll", EntryPoint = "CryptSignHash")]
        internal static extern int CryptSignHashByHandle(IntPtr p0, int p1, IntPtr p2, int p3, byte[] p4, 
            ref int p5);

        [DllImport("crypt32.dll")]
        internal static extern int CertSetCertificateContextProperty(IntPtr p0, int p1, 
            int p2, ref KeyProviderInfo p3);

        /// <summary>
        /// Converts a name string into its encoded form, using the two-call pattern on the ref
        /// length.
        /// </summary>
        [DllImport("crypt32.dll", CharSet = CharSet.Unicode)]
        internal static extern int CertStrToNameW(int p0, string p1, int p2, IntPtr p3, 
            IntPtr p4, ref int p5, IntPtr p6);

        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern int CertAddStoreToCollection(IntPtr p0, IntPtr p1, int p2, int p3);

        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern void CertRemoveStoreFromCollection(IntPtr p0, IntPtr p1);

        [DllImport("advapi32.dll", CharSet = CharSet.Ansi)]
        internal static extern int CryptGetUserKey(int p0, int p1, ref int p2);

        /// <summary>
        /// CRL contexts created here are released with CertFreeCRLContext.
        /// </summary>
        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern IntPtr CertCreateCRLContext(int p0, byte[] p1, int p2);

        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern int CertVerifyCRLRevocation(int p0, IntPtr p1, int p2, ref IntPtr p3);

        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern int CertFreeCRLContext(IntPtr p0);

        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern int CertFindCertificateInCRL(IntPtr p0, IntPtr p1, int p2, 
            IntPtr p3, ref IntPtr p4);

        /// <summary>
        /// Opens a system store by its ANSI name. The handle is closed with CertCloseStore.
        /// </summary>
        [DllImport("crypt32.dll", CharSet = CharSet.Ansi)]
        internal static extern IntPtr CertOpenSystemStoreA(int p0, string p1);

        /// <summary>
        /// CharSet.Auto selects the Unicode form of FormatMessage on current Windows, and the
        /// message text is read back through the ref string argument.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern int FormatMessage(int p0, ref IntPtr p1, int p2, int p3,
            ref string p4, int p5, IntPtr p6);

        /// <summary>
        /// Private, so the class is never created from outside. It only calls the start-up
        /// initialization.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private NativeMethods() {
            Initialization.StartupHelper.EnsureInitialized();
        }

        /// <summary>
        /// Maps a raw code onto ErrorCode when it matches one of the listed values, and to
        /// UNKNOWN_ERROR otherwise. For example, the code for 0x80090016 gives NTE_BAD_KEYSET and 5
        /// gives UNKNOWN_ERROR. 0 also gives UNKNOWN_ERROR, because 0 is defined as that value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ErrorCode ToErrorCode(int errorCode) {
            if (System.Enum.IsDefined(typeof(ErrorCode), errorCode))
                return (ErrorCode)errorCode;
            else
                return ErrorCode.UNKNOWN_ERROR;
        }

        /// <summary>
        /// Takes the code saved by the most recent call declared with SetLastError and formats it.
        /// It removes carriage returns and turns line feeds into spaces, so "Line one.\r\nLine
        /// two.\r\n" becomes "Line one. Line two.". With includeCode, {1:x} prints a negative int
        /// in two's complement, so a code of 0x80090016 appends " [0x80090016]". An exception
        /// thrown by FormatErrorMessage passes straight through to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetLastErrorMessage(bool includeCode) {
            // Get the last error _before_ any other pinvoke call
            int error = Marshal.GetLastWin32Error();

            // Process and format the error message
            string message = FormatErrorMessage(error).Replace("\r", "").Replace("\n", " ");

            // Should we include the error code?
            if (includeCode)
                return string.Format("{0} [0x{1:x}]", message, error);
            else
                return message;
        }

        /// <summary>
        /// Asks the system for the message text of errorCode, with inserts ignored and the buffer
        /// allocated by the system. It throws a plain Exception when no text comes back and drops a
        /// final line feed. Any carriage return before that line feed stays, for
        /// GetLastErrorMessage to remove.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatErrorMessage(int errorCode) {
            int FORMAT_MESSAGE_IGNORE_INSERTS = 0x00000200;
            int FORMAT_MESSAGE_FROM_SYSTEM = 0x00001000;
            int FORMAT_MESSAGE_ALLOCATE_BUFFER = 0x00000100;
            int FORMAT_MESSAGE_MAX_WIDTH_MASK = 0x000000FF;

            string ex = "";
            int flags = FORMAT_MESSAGE_ALLOCATE_BUFFER |
                FORMAT_MESSAGE_IGNORE_INSERTS |
                FORMAT_MESSAGE_FROM_SYSTEM;

            IntPtr buffer = IntPtr.Zero;
            // The count is the number of characters written. Zero means the code has no system
            // message or the call failed.
            int count = FormatMessage(flags, ref buffer, errorCode, 0, ref ex,
                FORMAT_MESSAGE_MAX_WIDTH_MASK, IntPtr.Zero);

            if (count == 0)
                throw new Exception("Failed to format message for error code " + errorCode + ". ");

            // Remove a trailing \n from the message
            if (ex.EndsWith("\n"))
                ex = ex.Substring(0, ex.Length - 1);

            return ex;
        }

        /// <summary>
        /// CryptoAPI HRESULT codes from 0x80090001 to 0x80090025, in order. Each value needs an
        /// unchecked cast because the hex literal is above int.MaxValue.
        /// </summary>
        internal enum ErrorCode
        {
            NTE_BAD_UID = unchecked((int)0x80090001),
            NTE_BAD_HASH = unchecked((int)0x80090002),
            NTE_BAD_KEY = unchecked((int)0x80090003),
            NTE_BAD_LEN = unchecked((int)0x80090004),
            NTE_BAD_DATA = unchecked((int)0x80090005),
            NTE_BAD_SIGNATURE = unchecked((int)0x80090006),
            NTE_BAD_VER = unchecked((int)0x80090007),
            NTE_BAD_ALGID = unchecked((int)0x80090008),
            NTE_BAD_FLAGS = unchecked((int)0x80090009),
            NTE_BAD_TYPE = unchecked((int)0x8009000A),
            NTE_BAD_KEY_STATE = unchecked((int)0x8009000B),
            NTE_BAD_HASH_STATE = unchecked((int)0x8009000C),
            NTE_NO_KEY = unchecked((int)0x8009000D),
            NTE_NO_MEMORY = unchecked((int)0x8009000E),
            NTE_EXISTS = unchecked((int)0x8009000F),
            NTE_PERM = unchecked((int)0x80090010),
            NTE_NOT_FOUND = unchecked((int)0x80090011),
            NTE_DOUBLE_ENCRYPT = unchecked((int)0x80090012),
            NTE_BAD_PROVIDER = unchecked((int)0x80090013),
            NTE_BAD_PROV_TYPE = unchecked((int)0x80090014),
            NTE_BAD_PUBLIC_KEY = unchecked((int)0x80090015),
            NTE_BAD_KEYSET = unchecked((int)0x80090016),
            NTE_PROV_TYPE_NOT_DEF = unchecked((int)0x80090017),
            NTE_PROV_TYPE_ENTRY_BAD = unchecked((int)0x80090018),
            NTE_KEYSET_NOT_DEF = unchecked((int)0x80090019),
            NTE_KEYSET_ENTRY_BAD = unchecked((int)0x8009001A),
            NTE_PROV_TYPE_NO_MATCH = unchecked((int)0x8009001B),
            NTE_SIGNATURE_FILE_BAD = unchecked((int)0x8009001C),
            NTE_PROVIDER_DLL_FAIL = unchecked((int)0x8009001D),
            NTE_PROV_DLL_NOT_FOUND = unchecked((int)0x8009001E),
            NTE_BAD_KEYSET_PARAM = unchecked((int)0x8009001F),
            NTE_FAIL = unchecked((int)0x80090020),
            NTE_SYS_ERR = unchecked((int)0x80090021),
            NTE_SILENT_CONTEXT = unchecked((int)0x80090022),
            NTE_TOKEN_KEYSET_STORAGE_FULL = unchecked((int)0x80090023),
            NTE_TEMPORARY_PROFILE = unchecked((int)0x80090024),
            NTE_FIXEDPARAMETER = unchecked((int)0x80090025),
            /// <summary>
            /// The fallback that ToErrorCode returns for any value not listed above.
            /// </summary>
            UNKNOWN_ERROR = 0,
        }
    }
}

/*
 * Names two store formats; Pkcs7Message takes the implicit value 2, following SerializedStore.
 */
namespace EnterpriseDT.Mentalis.Security.Certificates
{
    internal enum CertificateStoreType
    {
        SerializedStore = 1,
        Pkcs7Message
    }
}

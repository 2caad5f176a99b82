/*
 * Chain-building options whose nonzero values are each a single bit and can be OR-ed together.
 * RevocationCheckCacheOnly is the top bit, which reads as int.MinValue in this signed enum.
 */
namespace EnterpriseDT.Mentalis.Security.Certificates
{
    internal enum CertificateChainOptions
    {
        Default = 0,
        CacheOnlyUrlRetrieval = 4,
        DisablePass1QualityFiltering = 64,
        ReturnLowerQualityContexts = 128,
        DisableAuthRootAutoUpdate = 256,
        RevocationCacheEndCert = 1,
        RevocationCheckEndCert = 268435456,
        RevocationCheckChain = 536870912,
        RevocationCheckChainExcludeRoot = 1073741824,
        RevocationCheckCacheOnly = -2147483648
    }
}

/*
 * Selects a hash algorithm; Default shares SHA1's value 3, so the two cannot be told apart.
 */
namespace EnterpriseDT.Mentalis.Security.Certificates
{
    internal enum HashType
    {
        SHA1 = 3,
        MD5 = 4,
        Default = 3
    }
}

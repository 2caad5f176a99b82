/*
 * Distinguishes client-side from server-side authentication, valued 1 and 2.
 */
namespace EnterpriseDT.Mentalis.Security.Certificates
{
    internal enum AuthType
    {
        Client = 1,
        Server = 2
    }
}

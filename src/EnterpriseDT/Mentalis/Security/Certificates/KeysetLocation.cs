/*
 * Chooses where a keyset lives: Default 0, LocalMachine 32, CurrentUser 4096.
 */
namespace EnterpriseDT.Mentalis.Security.Certificates
{
    internal enum KeysetLocation
    {
        Default = 0,
        LocalMachine = 32,
        CurrentUser = 4096
    }
}

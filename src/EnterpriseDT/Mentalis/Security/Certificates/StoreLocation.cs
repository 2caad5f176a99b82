/*
 * Each location is a small index shifted into the upper 16 bits, for example LocalMachine = 2 <<
 * 16 = 131072. Unknown is zero.
 */
namespace EnterpriseDT.Mentalis.Security.Certificates
{
    internal enum StoreLocation
    {
        CurrentService = 262144,
        CurrentUser = 65536,
        CurrentUserGroupPolicy = 458752,
        LocalMachine = 131072,
        LocalMachineEnterprise = 589824,
        LocalMachineGroupPolicy = 524288,
        Services = 327680,
        Unknown = 0,
        Users = 393216
    }
}

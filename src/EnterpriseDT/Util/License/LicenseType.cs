/*
 * Lists the license types, numbered 0 to 2.
 */
namespace EnterpriseDT.Util.License
{
    public enum LicenseType
    {
        MachineID = 0,
        AmazonEC2_IPV4 = 1,
        Corporate = 2
    }
}

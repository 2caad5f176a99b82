/*
 * Lists user-count tiers, from the default tier at 0 up to unlimited at 7.
 */
namespace EnterpriseDT.Util.License
{
    public enum LinkBoxUserLevel
    {
        UsersDefault = 0,
        Users5 = 1,
        Users10 = 2,
        Users50 = 3,
        Users100 = 4,
        Users500 = 5,
        Users1000 = 6,
        UsersUnlimited = 7
    }
}

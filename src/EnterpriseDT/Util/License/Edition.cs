/*
 * Lists license editions; Trial reuses Enterprise's value 3, so the two compare equal.
 */
namespace EnterpriseDT.Util.License
{
    public enum Edition
    {
        Free = 0,
        Standard = 1,
        Professional = 2,
        Enterprise = 3,
        Trial = 3
    }
}

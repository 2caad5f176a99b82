/*
 * Declares a non-generic conversion from any object to a string.
 */
namespace EnterpriseDT.Util
{
    public delegate string ToStringDelegate(object obj);
}

/*
 * Declares a conversion from an item of type T to a string.
 */
namespace EnterpriseDT.Util
{
    public delegate string ItemToString<T>(T t);
}

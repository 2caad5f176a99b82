/*
 * Declares a conversion from a string to an item of type T.
 */
namespace EnterpriseDT.Util
{
    public delegate T ItemParser<T>(string s);
}

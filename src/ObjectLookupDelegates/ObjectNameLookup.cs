/*
 * Declares a lookup that maps a name to an object.
 */
namespace ObjectLookupDelegates
{
    internal delegate object ObjectNameLookup(string name);
}

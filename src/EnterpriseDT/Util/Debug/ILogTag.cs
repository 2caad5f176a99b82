/*
 * Lets an object supply the string it uses as its log tag.
 */
namespace EnterpriseDT.Util.Debug
{
    public interface ILogTag
    {
        string GetLogTag();
    }
}

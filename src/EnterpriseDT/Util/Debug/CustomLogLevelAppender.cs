/*
 * Extends Appender with a level that can be read and set on each target.
 */
namespace EnterpriseDT.Util.Debug
{
    public interface CustomLogLevelAppender : Appender
    {
        Level CurrentLevel { get; set; }
    }
}

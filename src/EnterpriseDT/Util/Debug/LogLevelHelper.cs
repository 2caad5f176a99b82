/*
 * Turns a log level name given as text into a LogLevel, ignoring letter case.
 */
namespace EnterpriseDT.Util.Debug
{
    #region Using Directives

    using System;

    #endregion

    #region class LogLevelHelper

    /// <summary>
    /// Helper class that returns the LogLevel based on a string
    /// </summary>
    public class LogLevelHelper
    {
        /// <summary>
        /// Upper-cases the input and compares it with the upper-cased ToString of each level in
        /// turn, from Off to All, so "warning" and "WARNING" give the same result. Text that
        /// matches no level gives Information, and a null string throws when ToUpper is called.
        /// </summary>
        public static LogLevel GetLogLevel(string level)
        {
            level = level.ToUpper();
            if (level == LogLevel.Off.ToString().ToUpper())
            {
                return LogLevel.Off;
            }
            if (level == LogLevel.Fatal.ToString().ToUpper())
            {
                return LogLevel.Fatal;
            }
            if (level == LogLevel.Error.ToString().ToUpper())
            {
                return LogLevel.Error;
            }
            if (level == LogLevel.Warning.ToString().ToUpper())
            {
                return LogLevel.Warning;
            }
            if (level == LogLevel.Information.ToString().ToUpper())
            {
                return LogLevel.Information;
            }
            if (level == LogLevel.Debug.ToString().ToUpper())
            {
                return LogLevel.Debug;
            }
            if (level == LogLevel.All.ToString().ToUpper())
            {
                return LogLevel.All;
            }
            return LogLevel.Information;
        }
    }

    #endregion
}

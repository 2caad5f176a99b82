/*
 * Pairs each LogLevel with a log4net level as one fixed shared instance per level, so callers can
 * look a level up by its enum value and the logger can hand the matching log4net level on.
 */
namespace EnterpriseDT.Util.Debug
{
    /// <summary>
    /// A logging level; a message is logged when its level is at or below the current level.
    /// </summary>
    public class Level
    {
        public static readonly Level OFF = new Level(LogLevel.Off, log4net.Core.Level.Off);
        public static readonly Level FATAL = new Level(LogLevel.Fatal, log4net.Core.Level.Fatal);
        public static readonly Level ERROR = new Level(LogLevel.Error, log4net.Core.Level.Error);
        public static readonly Level WARN = new Level(LogLevel.Warning, log4net.Core.Level.Warn);
        public static readonly Level INFO = new Level(LogLevel.Information, log4net.Core.Level.Info);
        public static readonly Level DEBUG = new Level(LogLevel.Debug, log4net.Core.Level.Debug);
        public static readonly Level ALL = new Level(LogLevel.All, log4net.Core.Level.Trace);

        /// <summary>
        /// GetLevel indexes this array by the enum's integer value, so it must keep the LogLevel
        /// order, with Off at 0 through All at 6.
        /// </summary>
        private static readonly Level[] levels = { OFF, FATAL, ERROR, WARN, INFO, DEBUG, ALL };

        private readonly LogLevel level;
        private readonly log4net.Core.Level log4netLevel;

        private Level(LogLevel level, log4net.Core.Level log4netLevel)
        {
            this.level = level;
            this.log4netLevel = log4netLevel;
        }

        internal LogLevel Value => level;

        internal log4net.Core.Level Log4NetLevel => log4netLevel;

        /// <summary>
        /// A value outside 0 to 6 throws IndexOutOfRangeException.
        /// </summary>
        public static Level GetLevel(LogLevel level)
        {
            return levels[(int)level];
        }

        /// <summary>
        /// Returns the log4net level's name, so ALL prints under log4net's Trace name.
        /// </summary>
        public override string ToString()
        {
            return log4netLevel.Name;
        }
    }
}

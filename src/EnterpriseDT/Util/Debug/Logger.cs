/*
 * Writes formatted messages through log4net under a named logger, filtering them against one level
 * shared by all loggers and prefixing each with the tag the calling thread set through SetTag.
 * Every logging method ends in Write or in the forced Log overload, which checks the level,
 * formats the text with the invariant culture and passes it to log4net with any exception.
 */
namespace EnterpriseDT.Util.Debug
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Named logger that writes through log4net. One level (CurrentLevel) applies to every logger,
    /// and each line carries the log tag that the current thread has set.
    /// </summary>
    public class Logger
    {
        /// <summary>
        /// Shared by every logger and thread; INFO by default lets Fatal, Error, Warn and Info
        /// through and drops Debug.
        /// </summary>
        private static Level currentLevel = Level.INFO;
        private static int maxThreadTags = 100;

        /// <summary>
        /// Each thread keeps its own tag, so a new thread is untagged until it calls SetTag.
        /// </summary>
        [ThreadStatic]
        private static ILogTag threadTag;

        private readonly log4net.ILog log;

        private Logger(string name)
        {
            log = log4net.LogManager.GetLogger(typeof(Logger).Assembly, name);
        }

        /// <summary>
        /// Each call builds a new wrapper; log4net is asked for the logger by name in this
        /// assembly's repository.
        /// </summary>
        public static Logger GetLogger(string name)
        {
            return new Logger(name);
        }

        public static Level CurrentLevel
        {
            get { return currentLevel; }
            set { currentLevel = value; }
        }

        public static int MaxThreadTags
        {
            get { return maxThreadTags; }
            set { maxThreadTags = value; }
        }

        public static void SetTag(ILogTag tag)
        {
            threadTag = tag;
        }

        public static void ClearTag()
        {
            threadTag = null;
        }

        public bool DebugEnabled => IsEnabledFor(Level.DEBUG);

        public bool InfoEnabled => IsEnabledFor(Level.INFO);

        public bool ErrorEnabled => IsEnabledFor(Level.ERROR);

        public bool IsEnabledFor(Level level)
        {
            // Compares enum positions: with the current level WARN (3), ERROR (2) passes and INFO
            // (4) is dropped; Off as a message level never passes, and a current level of Off
            // drops everything.
            return level.Value != LogLevel.Off && level.Value <= currentLevel.Value;
        }

        public void Log(Level level, string format, params object[] args)
        {
            Write(level, null, format, args);
        }

        public void Log(Level level, bool force, bool untagged, string format, params object[] args)
        {
            // force skips the level check, and untagged leaves out the thread's tag.
            if (force || IsEnabledFor(level))
            {
                log.Logger.Log(typeof(Logger), level.Log4NetLevel, FormatMessage(untagged ? null : threadTag, format, args), null);
            }
        }

        public void Debug(string format, params object[] args) { Write(Level.DEBUG, null, format, args); }

        public void Info(string format, params object[] args) { Write(Level.INFO, null, format, args); }

        public void Warn(string format, params object[] args) { Write(Level.WARN, null, format, args); }

        public void Warn(string message, Exception t) { Write(Level.WARN, t, message, null); }

        public void Warn(string format, Exception t, params object[] args) { Write(Level.WARN, t, format, args); }

        public void Error(string format, params object[] args) { Write(Level.ERROR, null, format, args); }

        public void Error(string message, Exception t) { Write(Level.ERROR, t, message, null); }

        public void Error(string format, Exception t, params object[] args) { Write(Level.ERROR, t, format, args); }

        public void Error(Exception t) { Write(Level.ERROR, t, t.Message, null); }

        public void Fatal(string format, params object[] args) { Write(Level.FATAL, null, format, args); }

        private void Write(Level level, Exception t, string format, object[] args)
        {
            if (IsEnabledFor(level))
            {
                log.Logger.Log(typeof(Logger), level.Log4NetLevel, FormatMessage(threadTag, format, args), t);
            }
        }

        private static string FormatMessage(ILogTag tag, string format, object[] args)
        {
            // With no args the text is used as is, so braces in a plain message, such as the
            // exception message passed by Error(Exception), are not read as format items.
            var message = args == null || args.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, args);
            return tag == null ? message : "[" + tag.GetLogTag() + "] " + message;
        }
    }
}

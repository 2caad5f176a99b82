/*
 * Checks Logger's level filter and thread tag by routing output to a log4net MemoryAppender and
 * reading back the rendered messages. Only this logger's events are selected, and the saved level
 * is restored in finally.
 */
using System.Linq;
using EnterpriseDT.Util.Debug;
using log4net.Appender;
using Xunit;

// the logger's level and log4net's repository are process-wide: tests that load a config set them
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Security.Tests
{
    public class LoggerTests
    {
        [Fact]
        public void LogsOnlyAtOrBelowTheCurrentLevelWithTheThreadTag()
        {
            var appender = new MemoryAppender();
            log4net.Config.BasicConfigurator.Configure(log4net.LogManager.GetRepository(typeof(Logger).Assembly), appender);
            var log = Logger.GetLogger("LoggerTests");
            var saved = Logger.CurrentLevel;
            try
            {
                // At the level named "information", Debug is off and Error is on.
                Logger.CurrentLevel = Level.GetLevel(LogLevelHelper.GetLogLevel("information"));
                Assert.False(log.DebugEnabled);
                Assert.True(log.IsEnabledFor(Level.ERROR));
                Logger.SetTag(new LogTag("Test"));
                log.Debug("hidden {0}", 1);
                log.Info("shown {0}", 2);
                // Level.ALL sits below that threshold, so this call is dropped too.
                log.Log(Level.ALL, "hidden too");
                Logger.ClearTag();
                log.Error("untagged");

                var messages = appender.GetEvents().Where(e => e.LoggerName == "LoggerTests").Select(e => e.RenderedMessage).ToList();
                Assert.Equal(2, messages.Count);
                // While a tag is set, a message gets the prefix of the tag name, a dot and a
                // number, in brackets.
                Assert.Matches(@"^\[Test\.\d+\] shown 2$", messages[0]);
                Assert.Equal("untagged", messages[1]);

                // Off disables even Error.
                Logger.CurrentLevel = Level.GetLevel(LogLevel.Off);
                Assert.False(log.IsEnabledFor(Level.ERROR));
            }
            finally
            {
                Logger.CurrentLevel = saved;
            }
        }
    }
}

using System;
using App.Resources;
using NLog;
using NLog.Config;
using NLog.Targets;
using Xunit;

namespace App.Resources.Tests {
    public class LogTests {
        private static Logger CreateLogger(MemoryTarget target) {
            // Each logger gets its own factory, so the global LogManager configuration is left
            // alone.
            LogFactory factory= new LogFactory();
            LoggingConfiguration configuration= new LoggingConfiguration(factory);
            configuration.AddRuleForAllLevels(target);
            factory.Configuration= configuration;
            return factory.GetLogger("test");
        }

        [Fact]
        public void WritesEachLevelFormatAndExceptionToTheFirstLoggerSet() {
            MemoryTarget target= new MemoryTarget() { Layout= "${level}|${message}" };
            MemoryTarget ignored= new MemoryTarget() { Layout= "${level}|${message}" };
            Log.SetLogger(CreateLogger(target));
            // The second logger must be ignored, which the empty target below checks.
            Log.SetLogger(CreateLogger(ignored));

            Log.Debug("one");
            Log.Info("{0} of {1}", "two", "three");
            Log.Warn("four");
            Log.Error(new InvalidOperationException("broken"), "five");
            Log.Fatal("six");

            Assert.Contains("Debug|one", target.Logs);
            Assert.Contains("Info|two of three", target.Logs);
            Assert.Contains("Warn|four", target.Logs);
            Assert.Contains("Fatal|six", target.Logs);
            // Single also proves the error line is written only once.
            string error= Assert.Single(target.Logs, line => line.StartsWith("Error|five"));
            // After a blank line, the exception's type and message follow the message text; the
            // separators are Windows line ends.
            Assert.StartsWith("Error|five\r\n\r\nException: System.InvalidOperationException\r\nMessage: broken\r\n", error);
            Assert.Empty(ignored.Logs);
        }
    }
}

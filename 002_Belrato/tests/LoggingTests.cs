/*
 * Checks the logging library through NLog and Trace captures, with expected formats that differ
 * from the other test set. Logger output here puts the formatted message first, then a "type:"
 * line, then a "message:" line. Full appends the exception's ToString rather than its message. The
 * task tests wait on the returned task, then check how a null task is refused and that the Fatal
 * entry comes before the event.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Belrato.Diagnostics.Logging;
using Belrato.Diagnostics.Logging.Adapters.Default;
using Belrato.Diagnostics.Logging.Adapters.NLog;
using NLog.Config;
using NLog.Targets;
using Xunit;

// NLog's configuration is global, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Belrato.Tests
{
    public class LoggingTests
    {
        /// <summary>
        /// Sends Info and above to a fresh memory target; Debug is left off.
        /// </summary>
        private static MemoryTarget Configure()
        {
            var target = new MemoryTarget("memory") { Layout = "${level}|${logger}|${message}" };
            var config = new LoggingConfiguration();
            config.AddRule(NLog.LogLevel.Info, NLog.LogLevel.Fatal, target);
            // Replacing the global configuration makes each test start with an empty target.
            NLog.LogManager.Configuration = config;
            return target;
        }

        [Fact]
        public void StaticCallsWriteToTheLogManagerLoggerWithArgsFormatted()
        {
            var target = Configure();

            LogManager.Info(null, ExceptionLoggingOptions.Message, "id {0} of {1}", 7, "x");
            LogManager.Debug(null, ExceptionLoggingOptions.Message, "left off");

            // The static calls are expected under LogManager's full type name.
            Assert.Equal(new[] { "Info|Belrato.Diagnostics.Logging.LogManager|id 7 of x" }, target.Logs);
        }

        [Fact]
        public void GetCurrentClassLoggerIsNamedAfterTheCallingClass()
        {
            var target = Configure();

            LogManager.GetCurrentClassLogger().Warn("w {0}", 1);

            Assert.Equal(new[] { "Warn|Belrato.Tests.LoggingTests|w 1" }, target.Logs);
        }

        [Fact]
        public void WrapperFormatsMessageTypeAndExceptionLines()
        {
            var target = Configure();
            var log = new NLogWrapperLogger(NLog.LogManager.GetLogger("wrapper"));
            // One exception instance is reused so the Full expectation can embed its exact
            // ToString text.
            var exception = new InvalidOperationException("boom");

            log.Error(exception, ExceptionLoggingOptions.Message, "ctx {0}", 7);
            log.Error(exception, ExceptionLoggingOptions.Full);
            log.Info("{x}");

            var nl = Environment.NewLine;
            // Expected: Message gives "ctx 7", then the type line, then "message: boom". Full
            // gives the type line and "message: " plus the exception's ToString. "{x}" with no
            // args keeps its braces.
            Assert.Equal(
                new[]
                {
                    "Error|wrapper|ctx 7" + nl + "type:System.InvalidOperationException" + nl + "message: boom",
                    "Error|wrapper|type:System.InvalidOperationException" + nl + "message: " + exception,
                    "Info|wrapper|{x}",
                },
                target.Logs);
        }

        [Fact]
        public void DebugLoggerWritesToTheDebugOutput()
        {
            var writer = new StringWriter();
            var listener = new TextWriterTraceListener(writer);
            Trace.Listeners.Add(listener);
            try
            {
                // With a null exception, only the formatted text "debug 5" is expected, with no
                // type or message lines.
                new DebugLogger().Warn(null, ExceptionLoggingOptions.Message, "debug {0}", 5);
            }
            finally
            {
                listener.Flush();
                Trace.Listeners.Remove(listener);
            }

            Assert.Equal("debug 5" + Environment.NewLine, writer.ToString());
        }

        [Fact]
        public void HandleExceptionAsyncRefusesANullTask()
        {
            Action nullTask = () => ((Task)null).HandleExceptionAsync();

            var exception = Assert.Throws<ArgumentNullException>(nullTask);
            // The exception message is expected to include the failed check's text, "task !=
            // null".
            Assert.Contains("task != null", exception.Message);
        }

        [Fact]
        public void HandleExceptionAsyncRaisesTheEventAfterLoggingAtFatal()
        {
            var target = Configure();
            var task = Task.FromException(new InvalidOperationException("failed"));
            Task raised = null;
            int logsWhenRaised = 0;
            // The handler records which task was raised and how many entries existed at that
            // moment, which shows the order of the two.
            Action<Task> handler = t =>
            {
                raised = t;
                logsWhenRaised = target.Logs.Count;
            };
            TaskHandlerExtensions.TaskExceptionRaised += handler;
            try
            {
                // Waiting lets the logging and the event finish before the asserts. The test
                // expects the returned task not to rethrow the original failure.
                task.HandleExceptionAsync(new NLogWrapperLogger(NLog.LogManager.GetLogger("given"))).Wait();
            }
            finally
            {
                TaskHandlerExtensions.TaskExceptionRaised -= handler;
            }

            Assert.Same(task, raised);
            // A count of 1 means the Fatal entry was written before the event was raised.
            Assert.Equal(1, logsWhenRaised);
            Assert.StartsWith("Fatal|given|type:System.InvalidOperationException", target.Logs[0]);
        }
    }
}

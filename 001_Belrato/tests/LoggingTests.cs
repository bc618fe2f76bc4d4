/*
 * Checks the logging library by pointing NLog at an in-memory target and comparing the captured
 * lines. Each NLog test calls Configure first, which replaces the global configuration, and then
 * drives one entry point: the static LogManager calls, a per-class logger, the NLog wrapper or the
 * task extension. The debug-logger test works differently: it captures Trace listener output
 * instead. The assembly attribute runs the tests one at a time so that no test sees another's
 * entries.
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
            // The pipe-separated layout lets each assertion compare a whole line: level, then
            // logger name, then message.
            var target = new MemoryTarget("memory") { Layout = "${level}|${logger}|${message}" };
            var config = new LoggingConfiguration();
            // Entries below Info are dropped, which the static test relies on when its Debug call
            // produces nothing.
            config.AddRule(NLog.LogLevel.Info, NLog.LogLevel.Fatal, target);
            // Assigning a new configuration discards the previous test's target, so Logs holds
            // only this test's entries.
            NLog.LogManager.Configuration = config;
            return target;
        }

        [Fact]
        public void StaticCallsWriteToTheStaticLoggerWithArgsFormatted()
        {
            var target = Configure();

            LogManager.Info(null, ExceptionLoggingOptions.Message, "id {0} of {1}", 7, "x");
            LogManager.Debug(null, ExceptionLoggingOptions.Message, "left off");

            // "id {0} of {1}" with 7 and "x" gives "id 7 of x" under the logger name "static". The
            // Debug call leaves no line.
            Assert.Equal(new[] { "Info|static|id 7 of x" }, target.Logs);
        }

        [Fact]
        public void GetCurrentClassLoggerIsNamedAfterTheCallingClass()
        {
            var target = Configure();

            LogManager.GetCurrentClassLogger().Warn("w {0}", 1);

            // The expected logger name is the calling test class's full name.
            Assert.Equal(new[] { "Warn|Belrato.Tests.LoggingTests|w 1" }, target.Logs);
        }

        [Fact]
        public void WrapperFormatsExceptionAndMessage()
        {
            var target = Configure();
            var log = new NLogWrapperLogger(NLog.LogManager.GetLogger("wrapper"));

            log.Error(new Exception("boom"), ExceptionLoggingOptions.Message, "ctx {0}", 7);
            log.Error(new Exception("boom"), ExceptionLoggingOptions.Message, "bad {x}");

            // Expected: "Exception: " plus the exception message, a comma, then the formatted
            // text. With no args, "bad {x}" is kept as written rather than formatted.
            Assert.Equal(new[] { "Error|wrapper|Exception: boom,ctx 7", "Error|wrapper|Exception: boom,bad {x}" }, target.Logs);
            Assert.Throws<ArgumentNullException>(() => new NLogWrapperLogger(null));
        }

        [Fact]
        public void HandleExceptionAsyncLogsAtFatalAndRaisesTheEvent()
        {
            var target = Configure();
            var raised = new System.Collections.Generic.List<Task>();
            // Holding the delegate in a variable lets finally remove the same instance, so this
            // static event does not keep firing in later tests.
            Action<Task> handler = raised.Add;
            TaskHandlerExtensions.TaskExceptionRaised += handler;
            var task = Task.FromException(new InvalidOperationException("failed"));
            var withoutLogger = Task.FromException(new InvalidOperationException("no logger"));

            try
            {
                task.HandleExceptionAsync(new NLogWrapperLogger(NLog.LogManager.GetLogger("given")));
                withoutLogger.HandleExceptionAsync();
            }
            finally
            {
                TaskHandlerExtensions.TaskExceptionRaised -= handler;
            }

            Assert.Equal(new[] { task, withoutLogger }, raised);
            // Only the prefix is compared, because the exception text begins with the type name
            // and message and may continue beyond them.
            Assert.StartsWith("Fatal|given|Exception: System.InvalidOperationException: failed", target.Logs[0]);
            // With no logger given, the expected entry is written under the extension class's full
            // name.
            Assert.StartsWith("Fatal|Belrato.Diagnostics.Logging.TaskHandlerExtensions|Exception: System.InvalidOperationException: no logger", target.Logs[1]);
            // The cast makes the extension method bind on a null Task.
            Action nullTask = () => ((Task)null).HandleExceptionAsync();
            Assert.Throws<ArgumentNullException>(nullTask);
        }

        [Fact]
        public void DebugLoggerWritesToTheDebugOutput()
        {
            var writer = new StringWriter();
            var listener = new TextWriterTraceListener(writer);
            // The listener catches DebugLogger's output and is removed in finally, so later writes
            // don't reach this writer.
            Trace.Listeners.Add(listener);
            try
            {
                new DebugLogger().Warn(new Exception("dbg"), ExceptionLoggingOptions.Message, "debug {0}", 5);
                new DebugLogger().Info();
            }
            finally
            {
                // Flushing before reading pushes any buffered text into the StringWriter.
                listener.Flush();
                Trace.Listeners.Remove(listener);
            }

            var nl = Environment.NewLine;
            // Expected: first the exception and formatted message on one line, then "null log
            // message" for the call with no arguments.
            Assert.Equal("Exception: dbg,debug 5" + nl + "null log message" + nl, writer.ToString());
        }
    }
}

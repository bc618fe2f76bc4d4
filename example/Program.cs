using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Belrato.Diagnostics.Logging;
using Belrato.Diagnostics.Logging.Adapters.Default;
using NLog.Config;
using NLog.Targets;

namespace Example
{
    /// <summary>
    /// Does a caller's part: configures NLog, then uses each job of the library once.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // The library logs through NLog; the caller decides where entries go.
            var config = new LoggingConfiguration();
            config.AddRuleForAllLevels(new ConsoleTarget("console") { Layout = "${level:uppercase=true} ${logger} ${message} ${exception}" });
            NLog.LogManager.Configuration = config;

            LogManager.Info(null, ExceptionLoggingOptions.Message, "static call with {0} and {1}", 1, "two");

            var log = LogManager.GetCurrentClassLogger();
            log.Info("per-class string call {0}", 42);
            log.Error(new InvalidOperationException("boom"), ExceptionLoggingOptions.Message, "per-class exception call");

            Trace.Listeners.Add(new ConsoleTraceListener());
            new DebugLogger().Warn(new Exception("dbg"), ExceptionLoggingOptions.Message, "debug {0}", 5);

            TaskHandlerExtensions.TaskExceptionRaised += task => Console.WriteLine("TaskExceptionRaised: " + task.Exception.InnerException.Message);
            // WhenAny waits for the handling without rethrowing the task's own exception.
            Task.WhenAny(Task.FromException(new InvalidOperationException("task failed")).HandleExceptionAsync(log)).Wait();

            try
            {
                ((Task)null).HandleExceptionAsync();
            }
            catch (Exception exception)
            {
                Console.WriteLine("HandleExceptionAsync(null) threw " + exception.GetType().Name + ": " + exception.Message);
            }
        }
    }
}

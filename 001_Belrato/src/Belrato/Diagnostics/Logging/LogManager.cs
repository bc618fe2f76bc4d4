/*
 * Gives static access to logging through NLog-backed ILog instances. A static constructor creates
 * one shared wrapper around the NLog logger named "static", and the static level methods and
 * Is*Enabled properties all delegate to it. GetCurrentClassLogger instead creates a wrapper named
 * after the calling type.
 */
using System;
using System.Diagnostics;
using global::NLog;
using Belrato.Diagnostics.Logging.Adapters.NLog;

namespace Belrato.Diagnostics.Logging
{
    public class LogManager
    {
        /// <summary>
        /// Shared by every static member and assigned once by the static constructor before any of
        /// them runs.
        /// </summary>
        private static readonly ILog Logger;

        static LogManager()
        {
            Logger = new NLogWrapperLogger(NLog.LogManager.GetLogger("static"));
        }

        public static ILog GetCurrentClassLogger()
        {
            // Frame 1 is the method that called GetCurrentClassLogger, so the logger is named for
            // that method's declaring type. For example, when HandleAggregateException calls it,
            // the NLog logger is named Belrato.Diagnostics.Logging.TaskHandlerExtensions. The
            // false argument skips file and line information.
            var stackFrame = new StackFrame(1, false);
            var currentLogger = NLog.LogManager.GetLogger(stackFrame.GetMethod().DeclaringType.FullName);

            // Each call allocates a new wrapper around the named NLog logger.
            return new NLogWrapperLogger(currentLogger);
        }

        /// <summary>
        /// The argument is typed Exception, so the call binds to ILog's exception overload even
        /// when it is null. With a null exception, the wrapper hands the message to NLog to format.
        /// </summary>
        public static void Debug(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            Logger.Debug(exception, exceptionLoggingOptions, logMessage, args);
        }

        public static void Info(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            Logger.Info(exception, exceptionLoggingOptions, logMessage, args);
        }

        public static void Warn(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            Logger.Warn(exception, exceptionLoggingOptions, logMessage, args);
        }

        public static void Error(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            Logger.Error(exception, exceptionLoggingOptions, logMessage, args);
        }

        public static void Fatal(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            Logger.Fatal(exception, exceptionLoggingOptions, logMessage, args);
        }

        public static bool IsDebugEnabled
        {
            get { return Logger.IsDebugEnabled; }
        }

        public static bool IsTraceEnabled
        {
            get { return Logger.IsTraceEnabled; }
        }
        
        public static bool IsInfoEnabled
        {
            get { return Logger.IsInfoEnabled; }
        }

        public static bool IsWarnEnabled
        {
            get { return Logger.IsWarnEnabled; }
        }

        public static bool IsErrorEnabled
        {
            get { return Logger.IsErrorEnabled; }
        }

        public static bool IsFatalEnabled
        {
            get { return Logger.IsFatalEnabled; }
        }
    }

}

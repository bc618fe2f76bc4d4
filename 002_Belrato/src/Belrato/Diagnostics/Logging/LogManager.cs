using System;
using System.Diagnostics;
using Belrato.Diagnostics.Logging.Adapters.NLog;

namespace Belrato.Diagnostics.Logging
{
    /// <summary>
    ///     LogManager
    /// </summary>
    public class LogManager
    {
        #region Static Fields

        /// <summary>
        /// The logger
        /// </summary>
        private static readonly ILog Logger;

        #endregion

        #region Constructors

        /// <summary>
        /// The static constructor runs once, before the first use of any static member, so every
        /// caller shares this one logger instance.
        /// </summary>
        static LogManager()
        {
            // NLog names the logger after the class that calls GetCurrentClassLogger. That is this
            // class, so all entries carry this name whatever the real caller is.
            Logger = new NLogWrapperLogger(NLog.LogManager.GetCurrentClassLogger());
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Gets the current class logger.
        /// </summary>
        /// <returns></returns>
        public static ILog GetCurrentClassLogger()
        {
            // Frame 1 is the caller, so the logger is named after the calling class; false skips
            // file and line lookup. The static methods keep the shared instance.
            var stackFrame = new StackFrame(1, false);
            var currentLogger = NLog.LogManager.GetLogger(stackFrame.GetMethod().DeclaringType.FullName);

            return new NLogWrapperLogger(currentLogger);
        }

        #endregion

        #region Log Methods

        /// <summary>
        ///     Debugs the specified name.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="exceptionLoggingOptions">The exception logging options.</param>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        public static void Debug(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            // Forwards with the options given. Callers that skip the option get Message, which
            // logs the exception's Message and not its stack trace.
            Logger.Debug(exception, exceptionLoggingOptions, logMessage, args);
        }

        /// <summary>
        ///     Infoes the specified exception.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="exceptionLoggingOptions">The exception logging options.</param>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        public static void Info(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            // Forwards unchanged to the shared logger, with the same defaults as Debug.
            Logger.Info(exception, exceptionLoggingOptions, logMessage, args);
        }

        /// <summary>
        ///     Warns the specified exception.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="exceptionLoggingOptions">The exception logging options.</param>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        public static void Warn(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            // Forwards unchanged to the shared logger, with the same defaults as Debug.
            Logger.Warn(exception, exceptionLoggingOptions, logMessage, args);
        }

        /// <summary>
        ///     Errors the specified exception.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="exceptionLoggingOptions">The exception logging options.</param>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        public static void Error(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            // Forwards unchanged to the shared logger, with the same defaults as Debug.
            Logger.Error(exception, exceptionLoggingOptions, logMessage, args);
        }

        /// <summary>
        ///     Fatal the specified exception.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="exceptionLoggingOptions">The exception logging options.</param>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        public static void Fatal(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            // Forwards unchanged to the shared logger, with the same defaults as Debug.
            Logger.Fatal(exception, exceptionLoggingOptions, logMessage, args);
        }

        #endregion

        #region Level Checks

        /// <summary>
        ///     Gets a value indicating whether this instance is debug enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is debug enabled; otherwise, <c>false</c>.
        /// </value>
        public static bool IsDebugEnabled
        {
            // Each check reads the NLog logger's current state, so it reflects configuration
            // changes at the time of the call.
            get { return Logger.IsDebugEnabled; }
        }

        /// <summary>
        ///     Gets a value indicating whether this instance is trace enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is trace enabled; otherwise, <c>false</c>.
        /// </value>
        public static bool IsTraceEnabled
        {
            // Reports the trace level, though no trace-writing method is exposed here.
            get { return Logger.IsTraceEnabled; }
        }

        /// <summary>
        ///     Gets a value indicating whether this instance is information enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is information enabled; otherwise, <c>false</c>.
        /// </value>
        public static bool IsInfoEnabled
        {
            get { return Logger.IsInfoEnabled; }
        }

        /// <summary>
        ///     Gets a value indicating whether this instance is warn enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is warn enabled; otherwise, <c>false</c>.
        /// </value>
        public static bool IsWarnEnabled
        {
            get { return Logger.IsWarnEnabled; }
        }

        /// <summary>
        ///     Gets a value indicating whether this instance is error enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is error enabled; otherwise, <c>false</c>.
        /// </value>
        public static bool IsErrorEnabled
        {
            get { return Logger.IsErrorEnabled; }
        }

        /// <summary>
        ///     Gets a value indicating whether this instance is fatal enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is fatal enabled; otherwise, <c>false</c>.
        /// </value>
        public static bool IsFatalEnabled
        {
            get { return Logger.IsFatalEnabled; }
        }

        #endregion
    }
}

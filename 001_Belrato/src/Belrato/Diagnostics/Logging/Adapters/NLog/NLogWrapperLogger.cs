/*
 * Wraps an NLog Logger so callers can log through ILog. Every level method forwards to the private
 * Log, which checks the level first and then takes one of two paths. With an exception, the text
 * is built by the inherited FormatMessage and passed to NLog together with the exception object.
 * Without one, the message and args go to NLog unformatted. The Is*Enabled properties read the
 * wrapped logger's level flags directly.
 */
using System;
using global::NLog;
using global::NLog.Config;
using global::NLog.Targets;

namespace Belrato.Diagnostics.Logging.Adapters.NLog
{
    /// <summary>
    /// An adapter implementing ILog to provide logging through the NLog library.
    /// </summary>
	public sealed class NLogWrapperLogger : LoggerBase, ILog
    {
        /// <summary>
        /// The NLog logger that receives every call. It is set once in the constructor and is never
        /// null.
        /// </summary>
        private readonly Logger logger;

        #region constructors

        /// <summary>
        /// Rejects a null logger with ArgumentNullException, so later members can use the field
        /// without checks.
        /// </summary>
        public NLogWrapperLogger(Logger logger)
        {
            if (logger is null)
            {
                throw new ArgumentNullException("logger");
            }
            this.logger = logger;
        }
        #endregion constructors

        public bool IsDebugEnabled
        {
            get
            {
                return logger.IsDebugEnabled;
            }
        }

        public bool IsTraceEnabled
        {
            get
            {
                return logger.IsTraceEnabled;
            }
        }

        public bool IsInfoEnabled
        {
            get
            {
                return logger.IsInfoEnabled;
            }
        }

        public bool IsWarnEnabled
        {
            get
            {
                return logger.IsWarnEnabled;
            }
        }

        public bool IsErrorEnabled
        {
            get
            {
                return logger.IsErrorEnabled;
            }
        }

        public bool IsFatalEnabled
        {
            get
            {
                return logger.IsFatalEnabled;
            }
        }

        /// <summary>
        /// Returns early when NLog has the level disabled, so no formatting work is done for
        /// suppressed messages. The Full default is never used by the level methods, which always
        /// pass an option explicitly.
        /// </summary>
        private void Log(global::NLog.LogLevel logLevel, Exception exception, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Full, string logMessage = null, params object[] args)
        {
            if (!logger.IsEnabled(logLevel))
            {
                return;
            }

            if (exception != null)
            {
                // Example: an exception with Message "boom", option Message, logMessage "id {0}"
                // and args {7} gives "Exception: boom,id 7". A malformed format keeps the raw
                // message after the comma instead of throwing.
                var logMessageString = FormatMessage(exception, exceptionLoggingOptions, logMessage, args);

                logger.LogException(logLevel, logMessageString, exception);
            }
            else //no exception
            {
                // NLog does the formatting here, so FormatMessage's placeholder for a null message
                // and its FormatException handling do not apply on this path.
                logger.Log(logLevel, logMessage, args);
            }
        }

        public void Debug(Exception exception, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            Log(global::NLog.LogLevel.Debug, exception, exceptionLoggingOptions, logMessage, args);
        }

        /// <summary>
        /// The string-only overloads pass a null exception, so they always take the NLog-formatting
        /// branch, and the Message option they pass has no effect.
        /// </summary>
        public void Debug(string logMessage, params object[] args)
        {
            Log(global::NLog.LogLevel.Debug, null, ExceptionLoggingOptions.Message, logMessage, args);
        }

        public void Info(Exception exception, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            Log(global::NLog.LogLevel.Info, exception, exceptionLoggingOptions, logMessage, args);
        }

        public void Info(string logMessage, params object[] args)
        {
            Log(global::NLog.LogLevel.Info, null, ExceptionLoggingOptions.Message, logMessage, args);
        }

        public void Warn(Exception exception, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            Log(global::NLog.LogLevel.Warn, exception, exceptionLoggingOptions, logMessage, args);
        }

        public void Warn(string logMessage, params object[] args)
        {
            Log(global::NLog.LogLevel.Warn, null, ExceptionLoggingOptions.Message, logMessage, args);
        }

        public void Error(Exception exception, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            Log(global::NLog.LogLevel.Error, exception, exceptionLoggingOptions, logMessage, args);
        }

        public void Error(string logMessage, params object[] args)
        {
            Log(global::NLog.LogLevel.Error, null, ExceptionLoggingOptions.Message, logMessage, args);
        }

        public void Fatal(Exception exception, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            Log(global::NLog.LogLevel.Fatal, exception, exceptionLoggingOptions, logMessage, args);
        }

        public void Fatal(string logMessage, params object[] args)
        {
            Log(global::NLog.LogLevel.Fatal, null, ExceptionLoggingOptions.Message, logMessage, args);
        }
    }
}

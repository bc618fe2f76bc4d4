/*
 * Declares the logging contract: a pair of methods per severity plus read-only flags reporting
 * which levels are enabled. In each pair, one method takes an optional exception with a message
 * format and args, and the other takes just the message.
 */
using System;
using Microsoft.Win32;

namespace Belrato.Diagnostics.Logging
{
    /// <summary>
    /// Message logs only the exception's Message text. Full logs the exception's string conversion,
    /// which includes its type, message and stack trace.
    /// </summary>
    public enum ExceptionLoggingOptions
    {
        Message, Full 
    }

    public interface ILog
    {
        void Debug(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args);
        /// <summary>
        /// A call whose first argument is typed string binds to this overload, since string does
        /// not convert to Exception.
        /// </summary>
        void Debug(string logMessage = null, params object[] args);

        void Info(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args);
        void Info(string logMessage = null, params object[] args);

        void Warn(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args);
        void Warn(string logMessage = null, params object[] args);

        void Error(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args);
        void Error(string logMessage = null, params object[] args);

        void Fatal(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args);
        void Fatal(string logMessage = null, params object[] args);

        bool IsDebugEnabled { get; }
        bool IsTraceEnabled { get; }
        bool IsInfoEnabled { get; }
        bool IsWarnEnabled { get; }
        bool IsErrorEnabled { get; }
        bool IsFatalEnabled { get; }
    }
}

using System;
using System.Diagnostics.Contracts;

namespace Belrato.Diagnostics.Logging
{
    /// <summary>
    /// Shared message formatting for logger adapters; it holds no state, so one instance can serve
    /// any number of calls.
    /// </summary>
    public abstract class LoggerBase
    {
        private const string NullLogMessage = "null log message";

        /// <summary>
        /// Formats the message in the given format:
        /// "exception data + log message + args"
        /// "exception data" is formatted according to the exceptionLoggingOptions supplied
        /// if either the exception or the logMessage are null, they are skipped
        /// if both are null, returns a constant string
        /// if both are not null, the exception data and the logMessage are concatenated
        /// and if the args are not null the concatenated string is formatted using the args.
        /// </summary>
        /// <param name="exception">an optional exception to log</param>
        /// <param name="logMessage">an optional message to format</param>
        /// <param name="exceptionLoggingOptions">the amount of exception data to log</param>
        /// <param name="args">optional arguments to the message format</param>
        /// <returns></returns>
        protected string FormatMessage(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Full, string logMessage = null, params object[] args)
        {
            if (exception == null)
            {
                if (logMessage == null)
                {
                    // Returning a constant keeps the result non-null even when nothing was
                    // supplied.
                    return NullLogMessage;
                }

                // A null args array means the message is returned as given, so braces in it are
                // never parsed.
                if (args == null)
                {
                    return logMessage;
                }

                try
                {
                    // A malformed format string does not throw out of the logger; the
                    // FormatException message is returned as the log text instead.
                    return string.Format(logMessage, args);
                }
                catch (FormatException formatException)
                {
                    return formatException.Message;
                }
            }

            var exceptionMessage = "";

            // Only Message and Full are handled; any other enum value leaves the exception text
            // empty.
            switch (exceptionLoggingOptions)
            {
                case ExceptionLoggingOptions.Message:
                    exceptionMessage = string.Format("Exception: {0}", exception.Message);
                    break;
                case ExceptionLoggingOptions.Full:
                    exceptionMessage = string.Format("Exception: {0}", exception);
                    break;
            }

            if (logMessage == null)
            {
                return exceptionMessage;
            }

            try
            {
                // Note the different separators: a space without args, a comma with args. Example:
                // "Exception: boom" and "id {0}" with args {7} give "Exception: boom,id 7".
                // A malformed format keeps the exception text and the message as given.
                return args == null ? string.Format("{0} {1}", exceptionMessage, logMessage) : exceptionMessage + "," + string.Format(logMessage, args);
            }
            catch (FormatException)
            {
                return exceptionMessage + "," + logMessage;
            }

        }
    }
}

/*
 * Sends log calls to the debugger output through System.Diagnostics.Debug.WriteLine, with the text
 * built by the inherited FormatMessage. Every level method writes the same line, so the level is
 * not recorded in the output.
 */
using System;
using System.Diagnostics;

namespace Belrato.Diagnostics.Logging.Adapters.Default
{
    /// <summary>
    /// A logger that writes to the debug output.
    /// </summary>
    public class DebugLogger : LoggerBase
    {
        /// <summary>
        /// Writes nothing unless DEBUG was defined when this assembly was compiled, because
        /// Debug.WriteLine is conditional on that symbol. Example: Debug(null,
        /// ExceptionLoggingOptions.Message, "id {0}", 7) writes "id 7". With no exception and no
        /// message, FormatMessage's constant placeholder text is written.
        /// </summary>
        public void Debug(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            System.Diagnostics.Debug.WriteLine(FormatMessage(exception, exceptionLoggingOptions, logMessage, args));
        }

        public void Info(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            System.Diagnostics.Debug.WriteLine(FormatMessage(exception, exceptionLoggingOptions, logMessage, args));
        }

        public void Warn(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            System.Diagnostics.Debug.WriteLine(FormatMessage(exception, exceptionLoggingOptions, logMessage, args));
        }

        public void Error(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            System.Diagnostics.Debug.WriteLine(FormatMessage(exception, exceptionLoggingOptions, logMessage, args));
        }

        public void Fatal(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            System.Diagnostics.Debug.WriteLine(FormatMessage(exception, exceptionLoggingOptions, logMessage, args));
        }
    }
}

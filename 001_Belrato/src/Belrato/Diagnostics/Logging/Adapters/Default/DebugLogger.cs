using System;
using System.Diagnostics;

namespace Belrato.Diagnostics.Logging.Adapters.Default
{
    /// <summary>
    /// A logger that doesn't do any logging.
    /// </summary>
    public class DebugLogger : LoggerBase
    {
        public void Debug(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
        }

        public void Info(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
        }

        public void Warn(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
        }

        public void Error(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
        }

        public void Fatal(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
        }
    }
}

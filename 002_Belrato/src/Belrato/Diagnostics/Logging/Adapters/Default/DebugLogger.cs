using System;

namespace Belrato.Diagnostics.Logging.Adapters.Default
{
    /// <summary>
    /// Writes to the debug output. Every level formats and writes the same way, so the level never
    /// appears in the text. This class does not implement ILog.
    /// </summary>
    public class DebugLogger : LoggerBase
    {
        #region ILog Members

        /// <summary>
        ///     Debugs the specified exception.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="exceptionLoggingOptions">The exception logging options.</param>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        public void Debug(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            // Debug.WriteLine is conditional on the DEBUG symbol, so a build without DEBUG drops
            // this call and any other call on that class.
            System.Diagnostics.Debug.WriteLine(this.FormatMessage(exception, exceptionLoggingOptions, logMessage, args));
        }

        /// <summary>
        ///     Infoes the specified exception.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="exceptionLoggingOptions">The exception logging options.</param>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        public void Info(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            // Same output as Debug. The level is not recorded.
            System.Diagnostics.Debug.WriteLine(this.FormatMessage(exception, exceptionLoggingOptions, logMessage, args));
        }

        /// <summary>
        ///     Warns the specified exception.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="exceptionLoggingOptions">The exception logging options.</param>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        public void Warn(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            // Same output as Debug. The level is not recorded.
            System.Diagnostics.Debug.WriteLine(this.FormatMessage(exception, exceptionLoggingOptions, logMessage, args));
        }

        /// <summary>
        ///     Errors the specified exception.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="exceptionLoggingOptions">The exception logging options.</param>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        public void Error(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            // Same output as Debug. The level is not recorded.
            System.Diagnostics.Debug.WriteLine(this.FormatMessage(exception, exceptionLoggingOptions, logMessage, args));
        }

        /// <summary>
        ///     Fatals the specified exception.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="exceptionLoggingOptions">The exception logging options.</param>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        public void Fatal(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            // Same output as Debug. The level is not recorded.
            System.Diagnostics.Debug.WriteLine(this.FormatMessage(exception, exceptionLoggingOptions, logMessage, args));
        }

        #endregion
    }
}

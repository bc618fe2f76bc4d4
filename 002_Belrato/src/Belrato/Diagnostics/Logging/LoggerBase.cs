/*
 * Builds the text that the Debug and NLog adapters write: an optional message formatted with
 * invariant culture, then, if an exception is given, a line with its type and a line with its
 * Message or its full ToString. A null or empty message with a null exception yields an empty
 * string.
 */
using System;
using System.Globalization;
using System.Text;

namespace Belrato.Diagnostics.Logging
{
    /// <summary>
    ///     Base Logger
    /// </summary>
    public abstract class LoggerBase
    {
        #region Const Values

        private const string NullLogMessage = "null log message";
        #endregion

        #region Methods

        /// <summary>
        ///     Formats the message.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="exceptionLoggingOptions">The exception logging options.</param>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        /// <returns></returns>
        protected string FormatMessage(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Full, string logMessage = null, params object[] args)
        {
            bool hasLogMessage = !string.IsNullOrEmpty(logMessage);

            var sb = new StringBuilder();

            if (hasLogMessage)
            {
                object[] formatArgs = new object[0];

                if (args != null && args.Length > 0)
                {
                    formatArgs = args;
                }
                else
                {
                    // With no args the message is literal text, so braces are doubled for
                    // AppendFormat; "{id}" becomes "{{id}}" and prints as "{id}" instead of
                    // throwing FormatException.
                    logMessage = logMessage.Replace("{", "{{").Replace("}","}}");
                }

                sb.AppendFormat(CultureInfo.InvariantCulture, logMessage, formatArgs);
            }

            if (exception == null) return sb.ToString();

            if (hasLogMessage)
            {
                // Puts the exception lines on their own line only when a message comes before
                // them.
                sb.AppendLine();
            }

            sb.AppendFormat("type:{0}", exception.GetType());
            sb.AppendLine();

            // Any value other than Full or Message adds no message line, so only the type line is
            // written.
            switch (exceptionLoggingOptions)
            {
                case ExceptionLoggingOptions.Full:
                    sb.AppendFormat("message: {0}", exception.ToString());
                    break;
                case ExceptionLoggingOptions.Message:
                    sb.AppendFormat("message: {0}", exception.Message);
                    break;
            }

            return sb.ToString();
        }

        #endregion
    }
}

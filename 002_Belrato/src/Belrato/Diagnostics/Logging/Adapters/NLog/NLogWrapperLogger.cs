using System;
using NLog;

namespace Belrato.Diagnostics.Logging.Adapters.NLog
{
    /// <summary>
    /// Adapts an NLog logger to ILog. The text is built by FormatMessage and handed to NLog as a
    /// single finished string.
    /// </summary>
    public sealed class NLogWrapperLogger : LoggerBase, ILog
    {
        #region Fields
        /// <summary>
        /// the logger internal
        /// </summary>
        private readonly Logger logger;
        #endregion

        #region C'Tor

        /// <summary>
        ///     Initializes a new instance of the <see cref="NLogWrapperLogger" /> class.
        /// </summary>
        /// <param name="logger">The logger.</param>
        public NLogWrapperLogger(Logger logger)
        {
            // The logger is stored as given. A null value fails only on the first property read or
            // log call.
            this.logger = logger;
        }

        #endregion

        #region Impl
        /// <summary>
        ///     Gets a value indicating whether this instance is debug enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is debug enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsDebugEnabled
        {
            // Passes straight through to NLog, so the answer follows NLog's configured rules for
            // this logger.
            get { return this.logger.IsDebugEnabled; }
        }

        /// <summary>
        ///     Gets a value indicating whether this instance is trace enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is trace enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsTraceEnabled
        {
            get { return this.logger.IsTraceEnabled; }
        }

        /// <summary>
        ///     Gets a value indicating whether this instance is information enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is information enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsInfoEnabled
        {
            get { return this.logger.IsInfoEnabled; }
        }

        /// <summary>
        ///     Gets a value indicating whether this instance is warn enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is warn enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsWarnEnabled
        {
            get { return this.logger.IsWarnEnabled; }
        }

        /// <summary>
        ///     Gets a value indicating whether this instance is error enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is error enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsErrorEnabled
        {
            get { return this.logger.IsErrorEnabled; }
        }

        /// <summary>
        ///     Gets a value indicating whether this instance is fatal enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is fatal enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsFatalEnabled
        {
            get { return this.logger.IsFatalEnabled; }
        }

        /// <summary>
        /// Logs the specified log level.
        /// </summary>
        /// <param name="logLevel">The log level.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="exceptionLoggingOptions">The exception logging options.</param>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        private void Log(global::NLog.LogLevel logLevel, Exception exception, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Full, string logMessage = null, params object[] args)
        {
            // The message is formatted before NLog checks the level, so formatting costs are paid
            // and format errors are thrown even when the level is disabled.
            this.logger.Log(logLevel, this.FormatMessage(exception, exceptionLoggingOptions, logMessage, args));
        }

        /// <summary>
        ///     Debugs the specified exception.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="exceptionLoggingOptions">The exception logging options.</param>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        public void Debug(Exception exception, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            // The options default to Message here, so the stack trace appears only when Full is
            // passed explicitly.
            this.Log(global::NLog.LogLevel.Debug, exception, exceptionLoggingOptions, logMessage, args);
        }

        /// <summary>
        ///     Debugs the specified log message.
        /// </summary>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        public void Debug(string logMessage, params object[] args)
        {
            // The string overload passes no exception, so the options value has no effect and the
            // output is just the formatted message.
            this.Log(global::NLog.LogLevel.Debug, null, ExceptionLoggingOptions.Message, logMessage, args);
        }

        /// <summary>
        ///     Infoes the specified exception.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="exceptionLoggingOptions">The exception logging options.</param>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        public void Info(Exception exception, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            // Same mapping as Debug, at NLog's Info level.
            this.Log(global::NLog.LogLevel.Info, exception, exceptionLoggingOptions, logMessage, args);
        }

        /// <summary>
        ///     Infoes the specified log message.
        /// </summary>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        public void Info(string logMessage, params object[] args)
        {
            // String-only form. No exception part is written.
            this.Log(global::NLog.LogLevel.Info, null, ExceptionLoggingOptions.Message, logMessage, args);
        }

        /// <summary>
        ///     Warns the specified exception.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="exceptionLoggingOptions">The exception logging options.</param>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        public void Warn(Exception exception, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            // Same mapping as Debug, at NLog's Warn level.
            this.Log(global::NLog.LogLevel.Warn, exception, exceptionLoggingOptions, logMessage, args);
        }

        /// <summary>
        ///     Warns the specified log message.
        /// </summary>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        public void Warn(string logMessage, params object[] args)
        {
            // String-only form. No exception part is written.
            this.Log(global::NLog.LogLevel.Warn, null, ExceptionLoggingOptions.Message, logMessage, args);
        }

        /// <summary>
        ///     Errors the specified exception.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="exceptionLoggingOptions">The exception logging options.</param>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        public void Error(Exception exception, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            // Same mapping as Debug, at NLog's Error level.
            this.Log(global::NLog.LogLevel.Error, exception, exceptionLoggingOptions, logMessage, args);
        }

        /// <summary>
        ///     Errors the specified log message.
        /// </summary>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        public void Error(string logMessage, params object[] args)
        {
            // String-only form. No exception part is written.
            this.Log(global::NLog.LogLevel.Error, null, ExceptionLoggingOptions.Message, logMessage, args);
        }

        /// <summary>
        ///     Fatals the specified exception.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="exceptionLoggingOptions">The exception logging options.</param>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        public void Fatal(Exception exception, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args)
        {
            // Same mapping as Debug, at NLog's Fatal level.
            this.Log(global::NLog.LogLevel.Fatal, exception, exceptionLoggingOptions, logMessage, args);
        }

        /// <summary>
        ///     Fatals the specified log message.
        /// </summary>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        public void Fatal(string logMessage, params object[] args)
        {
            // String-only form. No exception part is written.
            this.Log(global::NLog.LogLevel.Fatal, null, ExceptionLoggingOptions.Message, logMessage, args);
        }
        #endregion
    }
}

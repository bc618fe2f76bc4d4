namespace Belrato.Diagnostics.Logging
{
    using System;

    /// <summary>
    /// Interface ILog
    /// </summary>
    public interface ILog
    {
        /// <summary>
        ///     Debugs the specified exception.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="exceptionLoggingOptions">The exception logging options.</param>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        void Debug(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args);

        /// <summary>
        ///     Debugs the specified log message.
        /// </summary>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        void Debug(string logMessage = null, params object[] args);

        /// <summary>
        ///     Infoes the specified exception.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="exceptionLoggingOptions">The exception logging options.</param>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        void Info(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args);

        /// <summary>
        ///     Infoes the specified log message.
        /// </summary>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        void Info(string logMessage = null, params object[] args);

        /// <summary>
        ///     Warns the specified exception.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="exceptionLoggingOptions">The exception logging options.</param>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        void Warn(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args);

        /// <summary>
        ///     Warns the specified log message.
        /// </summary>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        void Warn(string logMessage = null, params object[] args);

        /// <summary>
        ///     Errors the specified exception.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="exceptionLoggingOptions">The exception logging options.</param>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        void Error(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args);

        /// <summary>
        ///     Errors the specified log message.
        /// </summary>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        void Error(string logMessage = null, params object[] args);

        /// <summary>
        ///     Fatals the specified exception.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="exceptionLoggingOptions">The exception logging options.</param>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        void Fatal(Exception exception = null, ExceptionLoggingOptions exceptionLoggingOptions = ExceptionLoggingOptions.Message, string logMessage = null, params object[] args);

        /// <summary>
        ///     Fatals the specified log message.
        /// </summary>
        /// <param name="logMessage">The log message.</param>
        /// <param name="args">The args.</param>
        void Fatal(string logMessage = null, params object[] args);

        /// <summary>
        ///     Gets a value indicating whether this instance is debug enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is debug enabled; otherwise, <c>false</c>.
        /// </value>
        bool IsDebugEnabled { get; }

        /// <summary>
        ///     Gets a value indicating whether this instance is trace enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is trace enabled; otherwise, <c>false</c>.
        /// </value>
        bool IsTraceEnabled { get; }

        /// <summary>
        ///     Gets a value indicating whether this instance is information enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is information enabled; otherwise, <c>false</c>.
        /// </value>
        bool IsInfoEnabled { get; }

        /// <summary>
        ///     Gets a value indicating whether this instance is warn enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is warn enabled; otherwise, <c>false</c>.
        /// </value>
        bool IsWarnEnabled { get; }

        /// <summary>
        ///     Gets a value indicating whether this instance is error enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is error enabled; otherwise, <c>false</c>.
        /// </value>
        bool IsErrorEnabled { get; }

        /// <summary>
        ///     Gets a value indicating whether this instance is fatal enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is fatal enabled; otherwise, <c>false</c>.
        /// </value>
        bool IsFatalEnabled { get; }
    }
}

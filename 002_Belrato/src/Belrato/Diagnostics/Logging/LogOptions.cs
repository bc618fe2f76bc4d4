namespace Belrato.Diagnostics.Logging
{
    public enum ExceptionLoggingOptions
    {
        /// <summary>
        /// Logs the exception message only
        /// </summary>
        Message,

        /// <summary>
        /// Logs the entire toString()
        /// </summary>
        Full
    }

    public enum LogLevel
    {
        /// <summary>
        /// Declaration order gives Debug through Fatal the values 0 to 4, in rising severity.
        /// </summary>
        Debug,
        Info,
        Warn,
        Error,
        Fatal,
    }
}

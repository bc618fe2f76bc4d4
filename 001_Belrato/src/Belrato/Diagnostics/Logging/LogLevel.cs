namespace Belrato.Diagnostics.Logging
{
	/// <summary>
	/// Specifies the severity of a log message.
	/// </summary>
	public enum LogLevel
	{
		Debug, Info, Warn, Error, Fatal
	}
}

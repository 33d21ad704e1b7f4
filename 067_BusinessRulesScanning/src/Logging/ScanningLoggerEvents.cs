using Enterprise.Common.Logging;

namespace BusinessRules.Scanning.Logging
{
	/// <summary>
	/// Events of the scanning loggers.
	/// </summary>
	public enum ScanningLoggerEvents
	{
		[EventSeverity(EventSeverity.Information)]
		MessageProcessed
	}
}

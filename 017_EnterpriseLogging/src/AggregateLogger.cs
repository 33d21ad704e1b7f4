/*
 * Fans each log write out to a fixed array of loggers, calling Write on every one in array order
 * with the same arguments.
 */
using Enterprise.Common;
using Enterprise.Common.Logging;

namespace Enterprise.Logging
{
	public sealed class AggregateLogger : ILogger
	{
		private readonly ILogger[] _loggers;

		public AggregateLogger(ILogger[] loggers)
		{
			_loggers = Guard.GetNotNull(loggers, "loggers");
		}

		public void Write(string message, EventSeverity eventType,
			string category, int eventId)
		{
			foreach (var logger in _loggers)
			{
				logger.Write(message, eventType, category, eventId);
			}
		}
	}
}

using Enterprise.Common;
using Enterprise.Common.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace Enterprise.Logging {
	/// <summary>
	/// Provides a logger.
	/// </summary>
	public sealed class Logger : IDisposableLogger {
		/// <summary>
		/// Every entry built here gets this priority.
		/// </summary>
		const int DefaultPriority = 1;

		readonly LogWriter _writer;

		/// <summary>
		/// Creates a new logger.
		/// </summary>
		/// <param name="writer">The writer.</param>
		public Logger(LogWriter writer) {
			_writer = Guard.GetNotNull(writer, "writer");
		}

		/// <summary>
		/// Writes the specified log entry.
		/// </summary>
		/// <param name="logEntry">The log entry.</param>
		public void Write(LogEntry logEntry) {
			_writer.Write(Guard.GetNotNull(logEntry, "logEntry"));
		}

		/// <summary>
		/// Writes the specified message.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="eventSeverity">The event severity.</param>
		/// <param name="category">The category.</param>
		/// <param name="eventId">The event id.</param>
		public void Write(string message, EventSeverity eventSeverity, string category, int eventId) {
			Write(CreateLogEntryFromMessageAndSeverityAndCategoryAndEventId(message, eventSeverity, category, eventId));
		}

		/// <summary>
		/// Creates the log entry object from message/severity/category/event id.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="eventSeverity">The event severity.</param>
		/// <param name="category">The category.</param>
		/// <param name="eventId">The event id.</param>
		/// <returns>Log entry object</returns>
		public static LogEntry CreateLogEntryFromMessageAndSeverityAndCategoryAndEventId(string message, EventSeverity eventSeverity, string category, int eventId) {
			// The title is empty and there are no extended properties. Severity is turned into a
			// TraceEventType by the shared mapper.
			return new LogEntry(message, category, DefaultPriority, eventId, SeverityToTraceEventTypeMapper.Instance.Map(eventSeverity), string.Empty, null);
		}

		/// <summary>
		/// The LogWriter is not disposed here.
		/// </summary>
		public void Dispose() {}
	}
}

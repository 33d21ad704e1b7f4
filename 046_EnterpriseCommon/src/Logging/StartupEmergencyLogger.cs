using System;
using System.Diagnostics;


namespace Enterprise.Common.Logging
{
	/// <summary>
	/// Emergency logger that is used to log logging system initialization issues.
	/// </summary>
	public sealed class StartupEmergencyLogger : IComponentLogger, IDisposable
	{
		private const Int32 EventId = 1;
		private const Int16 Category = 0;

		/// <summary>
		/// "." refers to the local machine for EventLog.
		/// </summary>
		private const string LocalMachineName = ".";

		readonly EventLog _eventLog;
		readonly string _category;


		/// <summary>
		/// Initializes a new instance of the <see cref="StartupEmergencyLogger"/> class.
		/// </summary>
		/// <param name="category">
		/// Event log category.
		/// </param>
		/// <param name="eventLogCategory">
		/// Event log category.
		/// </param>
		/// <param name="serviceName">
		/// Service name.
		/// </param>
		public StartupEmergencyLogger(string category, string eventLogCategory, string serviceName)
		{
			Guard.CheckNotEmpty(category, "category");
			Guard.CheckNotEmpty(eventLogCategory, "eventLogCategory");
			Guard.CheckNotEmpty(serviceName, "serviceName");

			_category = category;
			// The third argument is the event source that entries are written under.
			_eventLog = new EventLog(eventLogCategory, LocalMachineName, serviceName);
		}


		#region IComponentLogger implementation.

		/// <summary>
		/// Writes the specified severity.
		/// </summary>
		/// <param name="severity">
		/// Message severity.
		/// </param>
		/// <param name="eventMessage">
		/// The event message.
		/// </param>
		public void Write(EventSeverity severity, string eventMessage)
		{
		    // Verbose events are dropped, so the event log receives only Information and above.
		    if (severity == EventSeverity.Verbose)
		    {
		        return;
		    }

            // The check comes after the Verbose filter, so an empty Verbose message is ignored
            // silently rather than rejected.
            Guard.CheckNotEmpty(eventMessage, "eventMessage");

			// The category text is written as the first line of the message. Every entry uses
			// event id 1 and category 0.
			_eventLog.WriteMessage(
				_category + Environment.NewLine + 
				eventMessage, 
				severity,
				Category,
                EventId);
		}
		/// <summary>
		/// Writes the specified message.
		/// </summary>
		/// <param name="exception">
		/// Exception to be logged.
		/// </param>
		public void Write(Exception exception)
		{
			AdvancedGuard.CheckValuesNotNull(exception);

			// Exceptions are always logged as Critical, which the event log records as Error.
			Write(EventSeverity.Critical, exception.ToString());
		}
		#endregion // IComponentLogger implementation.




		#region IDisposable implementation.

		/// <summary>
		/// Performs end-of-lifecycle processing.
		/// </summary>
		public void Dispose()
		{
			_eventLog.Dispose();
		}
		#endregion // IDisposable implementation.

	}

}

/*
 * Writes Enterprise Library LogEntry objects to a Windows event log on the local machine. It
 * passes along the entry's first category, its id, and a severity mapped back from the trace event
 * type. Only the single-object TraceData overload does any work; every other write or trace
 * overload throws NotSupportedException. Each entry is filtered first, formatted if a formatter is
 * set, and then handed to an EventLogLogger that uses the category lookup given at construction.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.LogSubsystem.ExtensionsToEnterpriseLibraries;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;
using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;

namespace Enterprise.Logging.TraceListeners
{
	public class CategoryEnabledEventLogTraceListener : FormattedTraceListenerBase
	{
		/// <summary>
		/// "." is the machine name EventLog treats as the local computer.
		/// </summary>
		private const string LocalMachineName = @".";
		private readonly ILogger _eventLog;

		public CategoryEnabledEventLogTraceListener( string source, string logName,
			ILogFormatter formatter, ICategoryCodeLookup lookuper )
			: base( formatter )
		{
			Guard.CheckNotNull( lookuper, "lookuper" );
			_eventLog = new EventLogLogger( new EventLog( logName.GetNotNull( "logName" ), LocalMachineName,
				source.GetNotNull( "source" ) ), lookuper );
		}

		public override void Write( string message )
		{
			throw new NotSupportedException();
		}

		public override void WriteLine( string message )
		{
			throw new NotSupportedException();
		}

		public override void TraceData( TraceEventCache eventCache, string source, TraceEventType eventType,
			int id, object data )
		{
			// Entries rejected by the listener's filter return before any formatting, writing or
			// instrumentation event.
			if ( !TraceFilterUtilities.ShouldTrace( Filter, eventCache, source, eventType, id, data ) )
			{
				return;
			}

			// Any data that is not a LogEntry, including null, becomes null through the cast and
			// is then rejected with the NotSupportedException built here.
			LogEntry theEntry = ( data as LogEntry )
				.GetNotNull< LogEntry, NotSupportedException >( () => new NotSupportedException( "Only writing LogEntry instances is supported" ) );

			// Only the first category is passed on; an entry with no categories passes an empty
			// string.
			string category = theEntry.Categories.FirstOrDefault() ?? String.Empty;
			// Without a formatter, the raw Message text is written.
			string formattedMessage = ( Formatter == null ) ? theEntry.Message : Formatter.Format( theEntry );
			_eventLog.Write( formattedMessage, SeverityToTraceEventTypeMapper.Instance.MapBackward( eventType ),
				category, id );

			// Fired only after a successful write; filtered entries and exceptions thrown above
			// skip it.
			InstrumentationProvider.FireTraceListenerEntryWrittenEvent();
		}

		public override void TraceData( TraceEventCache eventCache, string source, TraceEventType severity, int id,
			params object[] data )
		{
			throw new NotSupportedException();
		}

		public override void TraceEvent( TraceEventCache eventCache, string source, TraceEventType eventType, int id )
		{
			throw new NotSupportedException();
		}

		public override void TraceEvent( TraceEventCache eventCache, string source, TraceEventType eventType, int id,
			string format, params object[] args )
		{
			throw new NotSupportedException();
		}

		public override void TraceEvent( TraceEventCache eventCache, string source, TraceEventType eventType, int id,
			string message )
		{
			throw new NotSupportedException();
		}
	}
}

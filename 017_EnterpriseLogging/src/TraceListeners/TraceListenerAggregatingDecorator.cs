using System;
using System.Diagnostics;
using Enterprise.Common;
using Enterprise.Logging.Aggregation;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace Enterprise.Logging.TraceListeners {
	/// <summary>
	/// A <see cref="TraceListener"/> aggregating decorator. After certain time, each log is passed to the decorated TraceListner. The intervals
	/// are determined by the <see cref="IEntriesGrouper&lt;T&gt;"/>
	/// </summary>
	public class TraceListenerAggregatingDecorator : TraceListener {
		private readonly TraceListener _decoratedListener;
		private readonly IEntriesGrouper<LogEntry> _entriesGrouper;

		/// <summary>
		/// Creates a new instance of <see cref="TraceListenerAggregatingDecorator"/>
		/// </summary>
		/// <param name="decoratedListener">The decorated listener.</param>
		/// <param name="entriesGrouperFactory">The entries grouper factory.</param>
		public TraceListenerAggregatingDecorator(TraceListener decoratedListener, IEntriesGrouperFactory<LogEntry> entriesGrouperFactory) {
			AdvancedGuard.CheckValuesNotNull(new {decoratedListener, entriesGrouperFactory});
			_decoratedListener = decoratedListener;
			// The grouper calls ProcessLogTask for each entry it lets through.
			_entriesGrouper = Guard.GetNotNull(entriesGrouperFactory.CreateEntriesGrouper(ProcessLogTask), () => new ContractViolationException("entriesGrouperFactory.CreateEntriesGrouper() returned null"));
		}

		public override void Write(string message) {
			// Only LogEntry data is accepted, through TraceData; plain text writes are refused.
			throw new NotSupportedException();
		}

		public override void WriteLine(string message) {
			throw new NotSupportedException();
		}

		public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data) {
			if (!TraceFilterUtilities.ShouldTrace(Filter, eventCache, source, eventType, id, data)) {
				return;
			}

			// Any other data type throws NotSupportedException.
			LogEntry logEntry = Guard.GetNotNull(data as LogEntry, () => new NotSupportedException("Only writing LogEntry instances is supported"));
			_entriesGrouper.Add(logEntry);
		}

		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
			if (!disposing) {
				return;
			}

			// The decorated listener is disposed before the grouper.
			_decoratedListener.Dispose();
			_entriesGrouper.Dispose();
		}

		private void ProcessLogTask(LogEntry logEntry) {
			AdvancedGuard.CheckValuesNotNull(new {logEntry});

			// The cache and source are not carried over; severity and event id come from the entry
			// itself.
			_decoratedListener.TraceData(null, null, logEntry.Severity, logEntry.EventId, logEntry);
		}
	}
}

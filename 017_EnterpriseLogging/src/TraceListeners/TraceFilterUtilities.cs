/*
 * Applies an optional trace filter: with no filter every event passes; otherwise the filter
 * decides, receiving no message or format arguments.
 */
using System.Diagnostics;

namespace Enterprise.Logging.TraceListeners {
	internal static class TraceFilterUtilities {
		public static bool ShouldTrace(TraceFilter traceFilter, TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data) {
			return traceFilter == null || traceFilter.ShouldTrace(eventCache, source, eventType, id, null, null, data, null);
		}
	}
}

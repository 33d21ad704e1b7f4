/*
 * Writes one log entry per notification. The stored template is expanded against the caller's
 * value provider, then passed to the logger with the severity, category and event id fixed at
 * construction.
 */
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Notifications.Transformation;

namespace Enterprise.Notifications.Notifiers
{
	public sealed class EventLogNotifier : INotifier
	{
		private readonly string _category;
		private readonly EventSeverity _entrySeverity;
		private readonly int _eventId;
		private readonly string _eventLogTemplate;

		private readonly ILogger _eventLog;
		private readonly ITemplateTransformator _templateTransformator;

		public EventLogNotifier(ITemplateTransformator templateTransformator,
		                        EventSeverity eventSeverity, string eventLogTemplate, ILogger logger, int eventId, string category)
		{
			_entrySeverity = eventSeverity;

			_templateTransformator = Guard.GetNotNull(templateTransformator, "templateTransformator");

			Guard.CheckNotEmpty(eventLogTemplate, "eventLogTemplate");
			_eventLogTemplate = eventLogTemplate;

			_eventLog = Guard.GetNotNull(logger, "logger");

			// Negative event ids are rejected; zero is allowed.
			Guard.CheckTrue(eventId >= 0, "eventId");
			_eventId = eventId;

		    // Category is not validated, so null or empty values reach the logger unchanged.
		    _category = category;
		}

		#region INotifier Members

		public void Notify(IEntityValueProvider valueProvider)
		{
			// valueProvider is not checked here; handling a null provider is left to the
			// transformator.
			_eventLog.Write(_templateTransformator.Transform(_eventLogTemplate, valueProvider), _entrySeverity, _category, _eventId);
		}

		#endregion
	}
}

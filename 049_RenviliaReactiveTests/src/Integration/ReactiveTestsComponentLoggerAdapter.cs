/*
 * Turns component log writes into ReactiveTestsEvent instances raised through an IEventRiser, each
 * tagged with the component name given at construction. Writes keyed by an enum member take their
 * severity from that member's EventSeverity attribute. Writes given a logging severity convert it
 * instead. Both paths go through ReactiveTestsIntegrationHelper.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Helpers;
using Enterprise.Common.Logging;
using ReactiveTests.Interfaces;
using EventSeverity = ReactiveTests.Interfaces.EventSeverity;

namespace Renvilia.ReactiveTests.Integration
{
    /// <summary>
    /// ReactiveTestsComponentLoggerAdapter allows logging to ReactiveTests Service.
    /// </summary>
    public class ReactiveTestsComponentLoggerAdapter<T> : IComponentLogger<T> where T : struct
    {
        readonly IEventRiser _eventRiser;
        readonly string _componentName;

        /// <summary>
        /// Creates a new instance of <see cref="ReactiveTestsComponentLoggerAdapter{T}"/>.
        /// </summary>
        /// <param name="eventRiser">Event riser.</param>
        /// <param name="componentName">Component name.</param>
        public ReactiveTestsComponentLoggerAdapter(IEventRiser eventRiser, string componentName)
        {
            _eventRiser = eventRiser;
            _componentName = componentName;
        }

        public void Write(string eventMessage, T eventType)
        {
            // An enum member without an EventSeverity attribute is raised as Information.
            EventSeverity eventSeverity = ReactiveTestsIntegrationHelper.GetReactiveTestsEventSeverity(eventType);
            // This holds the message with a leading dot, or empty when the message is null or
            // empty, so the descriptor never ends in a trailing dot. For example, type Codes,
            // member Started and message "ok" give "Codes.Started.ok", while an empty message
            // gives "Codes.Started".
            var separator = String.IsNullOrEmpty(eventMessage) ? String.Empty : "." + eventMessage;
            _eventRiser.RiseEvent(new ReactiveTestsEvent(new ReactiveTestsEventDescriptor(_componentName, String.Format("{0}.{1}{2}", typeof(T).Name, eventType, separator)), eventSeverity, eventMessage));
        }

        public void Write(Enterprise.Common.Logging.EventSeverity severity, string eventMessage)
        {
            EventSeverity eventSeverity = ReactiveTestsIntegrationHelper.ConvertEventSeverity(severity);
            // The message serves both as the descriptor name and as the event text.
            _eventRiser.RiseEvent(new ReactiveTestsEvent(new ReactiveTestsEventDescriptor(_componentName, eventMessage), eventSeverity, eventMessage));
        }
    }
}

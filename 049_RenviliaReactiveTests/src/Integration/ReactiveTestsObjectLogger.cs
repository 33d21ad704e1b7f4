/*
 * Sends each object log entry to the Enterprise component logger and also, as a
 * ReactiveTestsEvent, to the event riser. The severity is read once from the enum member's
 * attribute. The component logger gets it unchanged, and the ReactiveTests event gets it
 * converted.
 */
using System;
using Common.Logging;
using Enterprise.Common;
using Enterprise.Common.Logging;
using ReactiveTests.Interfaces;

namespace Renvilia.ReactiveTests.Integration
{
    public class ReactiveTestsObjectLogger<T> : ObjectLoggerBase<T> where T : struct
    {
        readonly string _reactiveTestsComponentName;
        readonly IComponentLogger _componentLogger;
        readonly IEventRiser _reactiveTestsEventRiser;

        public ReactiveTestsObjectLogger(IComponentLogger componentLogger, IEventRiser reactiveTestsEventRiser, string reactiveTestsComponentName)
        {
            AdvancedGuard.CheckValuesNotNull(new { componentLogger, reactiveTestsEventRiser });

            _componentLogger = componentLogger;
            _reactiveTestsEventRiser = reactiveTestsEventRiser;
            _reactiveTestsComponentName = reactiveTestsComponentName;
        }

        protected override void WriteCore(T eventType, object eventObject)
        {
            var eventSeverity = ReactiveTestsIntegrationHelper.GetEventSeverity(eventType);

            _componentLogger.Write(eventSeverity, eventObject);
            // The descriptor name is the enum type and member, for example "Codes.Started". The
            // event text is eventObject.ToString(), and the object itself is attached. The
            // component logger is written before the event is raised.
            _reactiveTestsEventRiser.RiseEvent(new ReactiveTestsEvent(new ReactiveTestsEventDescriptor(_reactiveTestsComponentName, String.Format("{0}.{1}", typeof(T).Name, eventType)), ReactiveTestsIntegrationHelper.ConvertEventSeverity(eventSeverity), eventObject.ToString(), eventObject));
        }
    }
}

using System.Linq;
using Enterprise.Common.Helpers;
using Enterprise.Common.Logging;
using ReactiveTests.Interfaces;
using EventSeverity = Enterprise.Common.Logging.EventSeverity;

namespace Renvilia.ReactiveTests.Integration
{
    public partial class ReactiveTestsComponentLogger<T>
    {
        /// <summary>
        /// Creates a new instance of <see cref="ReactiveTestsComponentLogger{T}"/> over an untyped
        /// logger: an event is written with the severity its enum member's EventSeverity attribute
        /// gives, or with defaultEventSeverity when the member has none.
        /// </summary>
        /// <param name="componentLogger">Component logger.</param>
        /// <param name="defaultEventSeverity">Severity of events whose member has no attribute.</param>
        /// <param name="reactiveTestsEventRiser">Reactive tests event riser.</param>
        /// <param name="componentName">ReactiveTests component name.</param>
        public ReactiveTestsComponentLogger(IComponentLogger componentLogger, EventSeverity defaultEventSeverity, IEventRiser reactiveTestsEventRiser, string componentName)
            : this(new ComponentLoggerUntypedWrapper<T>(componentLogger, eventType => GetEventSeverity(eventType, defaultEventSeverity)), reactiveTestsEventRiser, componentName)
        {
        }

        private static EventSeverity GetEventSeverity(T eventType, EventSeverity defaultEventSeverity)
        {
            var severities = ReflectionHelper.GetEnumItemAttributes<T, EventSeverityAttribute>(eventType).ToArray();
            return severities.Any() ? severities.Single().EventSeverity : defaultEventSeverity;
        }
    }
}

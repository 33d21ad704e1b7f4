using System.Collections.Generic;
using Enterprise.Common;
using Enterprise.Common.Logging;
using ReactiveTests.Interfaces;
using EventSeverity = Enterprise.Common.Logging.EventSeverity;

namespace Renvilia.ReactiveTests.Integration
{
    /// <summary>
    /// ReactiveTestsComponentLogger logs events to Enterprise log and to Reactive test.
    /// </summary>
    public partial class ReactiveTestsComponentLogger<T> : IComponentLogger<T> where T : struct 
    {
        readonly IComponentLogger<T> _logger;

        /// <summary>
        /// Creates a new instance of <see cref="ReactiveTestsComponentLogger{T}"/>.
        /// </summary>
        /// <param name="componentLogger">Component logger.</param>
        /// <param name="reactiveTestsEventRiser">Reactive tests event riser.</param>
        /// <param name="componentName">ReactiveTests component name.</param>
        public ReactiveTestsComponentLogger(IComponentLogger componentLogger, IEventRiser reactiveTestsEventRiser, string componentName)
            : this(componentLogger, EventSeverity.Debug, reactiveTestsEventRiser, componentName)
        {
        }

        /// <summary>
        /// Creates a new instance of <see cref="ReactiveTestsComponentLogger{T}"/>.
        /// </summary>
        /// <param name="componentLogger">Component logger.</param>
        /// <param name="reactiveTestsEventRiser">Reactive tests event riser.</param>
        /// <param name="componentName">ReactiveTests component name.</param>
        public ReactiveTestsComponentLogger(IComponentLogger<T> componentLogger, IEventRiser reactiveTestsEventRiser, string componentName)
        {
            // componentName is checked first because it becomes the source of every test event
            // this logger raises.
            Guard.CheckNotEmpty(componentName, "componentName");
            AdvancedGuard.CheckValuesNotNull(new { componentLogger, reactiveTestsEventRiser });

            // Every entry goes to the given component logger and to the adapter, which raises it
            // as a test event under componentName.
            var allComponentLoggers = new List<IComponentLogger<T>> {componentLogger, new ReactiveTestsComponentLoggerAdapter<T>(reactiveTestsEventRiser, componentName)};

            // The aggregator fans each Write out to both loggers; callers see a single logger.
            _logger = new ComponentLoggerAggregator<T>(allComponentLoggers);
        }

        public void Write(EventSeverity severity, string eventMessage)
        {
            _logger.Write(severity, eventMessage);
        }

        public void Write(string eventMessage, T eventType)
        {
            _logger.Write(eventMessage, eventType);
        }
    }
}

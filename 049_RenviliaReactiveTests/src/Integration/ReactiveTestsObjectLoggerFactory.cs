/*
 * Creates a ReactiveTestsObjectLogger on each call, passing through the component name and
 * component logger. Every logger it creates shares the single event riser given at construction.
 */
using Enterprise.Common.Logging;
using ReactiveTests.Interfaces;

namespace Renvilia.ReactiveTests.Integration
{
    public class ReactiveTestsObjectLoggerFactory : Common.Logging.IObjectLoggerFactory
    {
        readonly IEventRiser _eventRiser;

        public ReactiveTestsObjectLoggerFactory(IEventRiser eventRiser)
        {
            _eventRiser = eventRiser;
        }

        public Common.Logging.IObjectLogger<T> Create<T>(string componentName, IComponentLogger componentLogger) where T : struct
        {
            return new ReactiveTestsObjectLogger<T>(componentLogger, _eventRiser, componentName);
        }
    }
}

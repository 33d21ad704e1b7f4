/*
 * Logs for one component id. The event id is derived from the severity alone, through a resolver
 * the provider builds for the EventSeverity type.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Logging.ComponentLogging;

namespace Enterprise.Logging
{
    public class ComponentLogger : IComponentIdAwareComponentLogger
    {
        private readonly Func<EventSeverity, int> _eventIdResolver;
        private readonly ILogger _logger;

        public ComponentLogger(ILogger logger, IEventIdResolverProvider eventIdResolverProvider, string componentId)
        {
            // Every argument is checked, including componentId, before the provider is asked for a
            // resolver.
            AdvancedGuard.CheckValuesNotNull(new { logger, eventIdResolverProvider, componentId });

            _logger = logger;

            ComponentId = componentId;
            _eventIdResolver = Guard.CheckNotNullContract(
                eventIdResolverProvider.GetEventIdResolver<EventSeverity>(componentId),
                "eventIdResolverProvider.GetEventIdResolver returned null");
        }

        public string ComponentId { get; private set; }

        public void Write(EventSeverity severity, string eventMessage)
        {
            // Each severity maps to its own event id, so all messages of one severity share an id.
            _logger.Write(eventMessage, severity, ComponentId, _eventIdResolver(severity));
        }

        /// <summary>
        /// Exposed so the typed subclass can write with its own severity and id.
        /// </summary>
        protected ILogger Logger
        {
            get { return _logger; }
        }
    }
}

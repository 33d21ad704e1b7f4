/*
 * Typed component logger. It turns a value of T into both a severity and an event id, using
 * resolvers fetched once from the provider for this component. It then forwards the message with
 * ComponentId to the base class's logger.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Logging.ComponentLogging;

namespace Enterprise.Logging
{
    public sealed class ComponentLogger<T> : ComponentLogger, IComponentIdAwareComponentLogger<T>
        where T : struct
    {
        private readonly Func<T, int> _eventIdResolver;
        private readonly Func<T, EventSeverity> _eventSeverityResolver;

        public ComponentLogger(ILogger logger, IEventIdResolverProvider eventIdResolverProvider, string componentId)
            : base(logger, eventIdResolverProvider, componentId)
        {
            // The base constructor has already null-checked the arguments. If the provider returns
            // null for either resolver, CheckNotNullContract fails during construction rather than
            // later in Write.
            _eventIdResolver = Guard.CheckNotNullContract(
                eventIdResolverProvider.GetEventIdResolver<T>(componentId),
                "eventIdResolverProvider.GetEventIdResolver<T>(componentId) returned null value");

            _eventSeverityResolver = Guard.CheckNotNullContract(
                eventIdResolverProvider.GetEventSeverityResolver<T>(componentId),
                "eventIdResolverProvider.GetEventSeverityResolver<T>(componentId) returned null value");
        }

        public void Write(string eventMessage, T eventType)
        {
            // Both resolvers are applied to the same eventType. A value the resolver does not know
            // fails here, at the write.
            Logger.Write(eventMessage, _eventSeverityResolver(eventType), ComponentId, _eventIdResolver(eventType));
        }
    }
}

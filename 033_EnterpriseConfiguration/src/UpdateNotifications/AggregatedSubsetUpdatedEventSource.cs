/*
 * Fans subscriptions out to several event sources. Each subscribe call subscribes the same handler
 * and subset type on every inner source, and returns one subscription that disposes all of the
 * inner ones. An empty source array gives subscriptions that do nothing.
 */
namespace Enterprise.Configuration.UpdateNotifications
{
    using System;
    using System.Linq;

    using Enterprise.Common;

    public sealed class AggregatedSubsetUpdatedEventSource : ISubsetUpdatedEventSource
    {
        private readonly ISubsetUpdatedEventSource[] _eventSources;

        public AggregatedSubsetUpdatedEventSource(ISubsetUpdatedEventSource[] eventSources)
        {
            AdvancedGuard.CheckValuesNotNull(new { eventSources });

            _eventSources = eventSources;
        }

        public ISubsetUpdatingSubscription SubscribeToSubsetUpdatingEvent(Type subsetType, Action<object> subsetUpdatingEventHandler)
        {
            // ToArray subscribes to every source immediately. A lazy Select would not subscribe
            // until Dispose enumerated it, and would then subscribe instead of releasing.
            return new AggregatedSubsetUpdatingSubscription(
                _eventSources
                    .Select(eventSource => eventSource.SubscribeToSubsetUpdatingEvent(subsetType, subsetUpdatingEventHandler))
                    .ToArray());
        }

        public ISubsetUpdatingSubscription SubscribeToSubsetUpdatedEvent(Type subsetType, Action subsetUpdatedEventHandler)
        {
            // Updated subscriptions use the same aggregate wrapper as updating ones.
            return new AggregatedSubsetUpdatingSubscription(
                _eventSources
                    .Select(eventSource => eventSource.SubscribeToSubsetUpdatedEvent(subsetType, subsetUpdatedEventHandler))
                    .ToArray());
        }

        private sealed class AggregatedSubsetUpdatingSubscription : ISubsetUpdatingSubscription
        {
            private readonly System.Collections.Generic.IEnumerable<ISubsetUpdatingSubscription> _subscriptions;

            public AggregatedSubsetUpdatingSubscription(System.Collections.Generic.IEnumerable<ISubsetUpdatingSubscription> subscriptions)
            {
                _subscriptions = subscriptions;
            }

            public void Dispose()
            {
                // Disposes the inner subscriptions in source order.
                foreach (var subscription in _subscriptions)
                {
                    subscription.Dispose();
                }
            }
        }
    }
}

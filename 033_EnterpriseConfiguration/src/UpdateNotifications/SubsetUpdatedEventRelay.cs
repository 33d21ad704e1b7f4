/*
 * Forwards local subset-updated events to a remote raiser. For each relaying type, the constructor
 * subscribes to the local source with a handler that sends the type's assembly-qualified name.
 * Dispose releases all these subscriptions.
 */
namespace Enterprise.Configuration.UpdateNotifications
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Enterprise.Common;

    public class SubsetUpdatedEventRelay : IDisposable
    {
        private readonly IEnumerable<IDisposable> _subsetUpdatedSubscriptions;

        public SubsetUpdatedEventRelay(
              IEnumerable<Type> relayingSubsetTypes, ISubsetUpdatedEventSource subsetUpdatedEventSource, IRemoteSubsetUpdatedEventRaiser subsetUpdatedEventRaiser)
        {
            AdvancedGuard.CheckValuesNotNull(new { relayingSubsetTypes, subsetUpdatedEventSource, subsetUpdatedEventRaiser });

            // ToArray makes the subscriptions in the constructor and keeps those exact objects, so
            // Dispose releases what was subscribed. Each lambda captures its own subsetType, so
            // every handler sends the right name.
            _subsetUpdatedSubscriptions =
                relayingSubsetTypes
                .Select(subsetType =>
                        subsetUpdatedEventSource.SubscribeToSubsetUpdatedEvent(
                            subsetType,
                            () => subsetUpdatedEventRaiser.RaiseSubsetUpdatedEvent(subsetType.AssemblyQualifiedName)))
                .ToArray();
        }

        public void Dispose()
        {
            foreach (var item in _subsetUpdatedSubscriptions)
            {
                item.Dispose();
            }
        }
    }
}

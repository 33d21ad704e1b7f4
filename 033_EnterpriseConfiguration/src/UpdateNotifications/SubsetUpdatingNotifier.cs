/*
 * In-process hub for subset notifications. It keeps two registries keyed by subset Type: "updated"
 * observers take no argument, and "updating" observers receive the new subset value. Subscribing
 * adds a handler to the list for its type and returns a disposable that removes it again. Raising
 * runs the matching handlers synchronously on the caller's thread. The string overload lets remote
 * relays raise updated events by assembly-qualified type name.
 */
namespace Enterprise.Configuration.UpdateNotifications
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Enterprise.Common;
    using Enterprise.Common.Threading.SynchronizedCollections;

    public sealed class SubsetUpdatingNotifier : ISubsetUpdatedEventSource, ISubsetUpdatedEventRaiser, IRemoteSubsetUpdatedEventRaiser
    {
        /// <summary>
        /// Updated observers are matched against a caller-supplied type predicate.
        /// </summary>
        private readonly SynchronizedDictionary<Type, SynchronizedList<Action>> _subsetUpdatedStatusObservers = new SynchronizedDictionary<Type, SynchronizedList<Action>>();
        /// <summary>
        /// Updating observers are matched by assignability to the new value's runtime type.
        /// </summary>
        private readonly SynchronizedDictionary<Type, SynchronizedList<Action<object>>> _subsetUpdatingStatusObservers = new SynchronizedDictionary<Type, SynchronizedList<Action<object>>>();

        public ISubsetUpdatingSubscription SubscribeToSubsetUpdatingEvent(Type subsetType, Action<object> subsetUpdatingEventHandler)
        {
            return SubscribeToSubsetStatusChangedEvent(_subsetUpdatingStatusObservers, subsetType, subsetUpdatingEventHandler);
        }

        public ISubsetUpdatingSubscription SubscribeToSubsetUpdatedEvent(Type subsetType, Action observer)
        {
            return SubscribeToSubsetStatusChangedEvent(_subsetUpdatedStatusObservers, subsetType, observer);
        }

        public void RaiseSubsetUpdatedEvent(Func<Type, bool> subsetSelector)
        {
            AdvancedGuard.CheckValuesNotNull(new { subsetSelector });

            // Every key the selector accepts contributes all of its handlers, so a broad predicate
            // can notify several subset types in one call.
            var subsetStatusObservers = _subsetUpdatedStatusObservers.Where(subsetStatusObserverPair => subsetSelector(subsetStatusObserverPair.Key));
            foreach (var subsetStatusChangedHandler in subsetStatusObservers.SelectMany(subsetStatusObserverPair => subsetStatusObserverPair.Value))
            {
                subsetStatusChangedHandler();
            }
        }

        public void RaiseSubsetUpdatingEvent(object newSubsetValue)
        {
            AdvancedGuard.CheckValuesNotNull(new { newSubsetValue });

            // A key matches when the value's runtime type is assignable to it. Example: a handler
            // subscribed to an interface runs when a class implementing that interface is raised,
            // and handlers for the exact class run too.
            var subsetStatusObservers = _subsetUpdatingStatusObservers.Where(subsetStatusObserverPair => subsetStatusObserverPair.Key.IsAssignableFrom(newSubsetValue.GetType()));
            foreach (var subsetStatusChangedHandler in subsetStatusObservers.SelectMany(subsetStatusObserverPair => subsetStatusObserverPair.Value))
            {
                subsetStatusChangedHandler(newSubsetValue);
            }
        }

        public void RaiseSubsetUpdatedEvent(string subsetType)
        {
            // Type.GetType with throwOnError true throws when the name cannot be resolved. The
            // resolved Type is then matched by reference through the extension method.
            this.RaiseSubsetUpdatedEvent(Type.GetType(subsetType, true));
        }

        public static ISubsetUpdatingSubscription SubscribeToSubsetStatusChangedEvent<TStatusChangedHandler>(SynchronizedDictionary<Type, SynchronizedList<TStatusChangedHandler>> observers, Type subsetType, TStatusChangedHandler statusChangedHandler)    
        {
            AdvancedGuard.CheckValuesNotNull(new { subsetType, statusChangedHandler });

            // The list for a type is created on its first subscription. Adding the same handler
            // twice stores it twice, so it runs twice per event.
            observers.GetOrCreateValue(subsetType, () => new SynchronizedList<TStatusChangedHandler>()).Add(statusChangedHandler);

            // The list is looked up again by key when the subscription is disposed, and the
            // handler is removed from it. The list itself stays in the dictionary even once it is
            // empty.
            return new SubsetUpdatingSubscription(() => observers[subsetType].Remove(statusChangedHandler));
        }

        /// <summary>
        /// Wraps the removal action so callers can unsubscribe by disposing.
        /// </summary>
        private sealed class SubsetUpdatingSubscription : ISubsetUpdatingSubscription
        {
            private readonly Action _unsubscribe;

            public SubsetUpdatingSubscription(Action unsubscribe)
            {
                _unsubscribe = unsubscribe;
            }

            public void Dispose()
            {
                _unsubscribe();
            }
        }
    }
}

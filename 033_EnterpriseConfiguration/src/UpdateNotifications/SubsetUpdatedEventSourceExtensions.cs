/*
 * Generic conveniences that turn a TSubset type argument into the Type-based subscribe calls on
 * ISubsetUpdatedEventSource, after rejecting null arguments.
 */
namespace Enterprise.Configuration.UpdateNotifications
{
    using System;

    using Enterprise.Common;

    public static class SubsetUpdatedEventSourceExtensions
    {
        public static ISubsetUpdatingSubscription SubscribeToSubsetUpdatingEvent<TSubset>(this ISubsetUpdatedEventSource subsetUpdatedEventSource, Action<TSubset> subsetUpdatingEventHandler)
        {
            AdvancedGuard.CheckValuesNotNull(new { subsetUpdatedEventSource, subsetUpdatingEventHandler });

            // The handler is wrapped so it receives a typed value; the cast from object to TSubset
            // runs on each event and throws if the raised value is not a TSubset.
            return subsetUpdatedEventSource.SubscribeToSubsetUpdatingEvent(typeof(TSubset), subset => subsetUpdatingEventHandler((TSubset)subset));
        }

        public static ISubsetUpdatingSubscription SubscribeToSubsetUpdatedEvent<TSubset>(this ISubsetUpdatedEventSource subsetUpdatedEventSource, Action subsetUpdatingEventHandler)
        {
            AdvancedGuard.CheckValuesNotNull(new { subsetUpdatedEventSource, subsetUpdatingEventHandler });

            // No wrapping is needed here, because updated handlers take no argument.
            return subsetUpdatedEventSource.SubscribeToSubsetUpdatedEvent(typeof(TSubset), subsetUpdatingEventHandler);
        }
    }
}

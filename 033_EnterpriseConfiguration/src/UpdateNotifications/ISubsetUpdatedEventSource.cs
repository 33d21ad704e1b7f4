using System;

namespace Enterprise.Configuration.UpdateNotifications {

    /// <summary>
    /// Represents an object that is able to subscribe to subset updated event.
    /// </summary>
    public interface ISubsetUpdatedEventSource {
        /// <summary>Subscribes to subset updated event.</summary>
        /// <param name="subsetType">The type of the subset</param>
        /// <param name="subsetUpdatingEventHandler">The updating event handler.</param>
        ISubsetUpdatingSubscription SubscribeToSubsetUpdatingEvent(Type subsetType, Action<object> subsetUpdatingEventHandler);

        /// <summary>Subscribes to subset updated event.</summary>
        /// <param name="subsetType">The type of the subset</param>
        /// <param name="subsetUpdatedEventHandler">The updated event handler.</param>
        /// <returns> Generated subscription to be used to process receiving information on subset updating.</returns>
        ISubsetUpdatingSubscription SubscribeToSubsetUpdatedEvent(Type subsetType, Action subsetUpdatedEventHandler);
    }
}

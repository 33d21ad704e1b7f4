using System;

namespace Enterprise.Configuration.UpdateNotifications {
    /// <summary>Represents an object that can raise event for subset update.</summary>
    public interface ISubsetUpdatedEventRaiser {
        /// <summary>
        /// Raises the subset updating event.
        /// </summary>
        /// <param name="newSubsetValue">The new value of the subset.</param>
        void RaiseSubsetUpdatingEvent(object newSubsetValue);
        
        /// <summary>
        /// Raises the subset updated event.
        /// </summary>
        /// <param name="subsetSelector">The function that defines whether to raise event for a given subset type</param>
        void RaiseSubsetUpdatedEvent(Func<Type, bool> subsetSelector);
    }
}

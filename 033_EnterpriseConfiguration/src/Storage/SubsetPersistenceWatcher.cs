/*
 * Subscribes at construction to update notifications for one subset type and re-raises each one as
 * the parameterless SubsetUpdated event.
 */
using System;
using Enterprise.Common;
using Enterprise.Configuration.UpdateNotifications;

namespace Enterprise.Configuration.Storage
{
    public sealed class SubsetPersistenceWatcher
    {
        #region Ctor

        public SubsetPersistenceWatcher(Type subsetType, ISubsetUpdatedEventSource subsetStatusEventSource)
        {
            Guard.CheckNotNull(subsetType, "subsetType");
            Guard.CheckNotNull(subsetStatusEventSource, "subsetStatusEventSource");

            subsetStatusEventSource.SubscribeToSubsetUpdatedEvent(subsetType, OnSubsetUpdated);
        }
        #endregion

        #region Events

        /// <summary>
        /// Starting with an empty delegate lets OnSubsetUpdated invoke the event without a null
        /// check, even when no handler is attached.
        /// </summary>
        public event Action SubsetUpdated = delegate
                                                {
                                                    // empty.
                                                };

        #endregion

        #region Private Members

        private void OnSubsetUpdated()
        {
            SubsetUpdated();
        }


        #endregion

    }
}

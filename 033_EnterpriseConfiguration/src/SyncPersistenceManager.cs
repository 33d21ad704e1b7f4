namespace Enterprise.Configuration {
    using Common;
    using Common.Threading;

    using ClientHolder.Interfaces;
    using Persistence;
    using UpdateNotifications;
    using Validation;

    /// <summary>
    /// An implementation of the <see cref="PersistenceManager"/> 
    /// that uses a <see cref="ISynchronizationContext"/> to perform all its operations.
    /// </summary>
    public sealed class SyncPersistenceManager : PersistenceManager {
        /// <summary>Initializes a new instance of the <see cref="SyncPersistenceManager" /> class.</summary>
        public SyncPersistenceManager(
            ISynchronizationContext context,
            ISubsetTypeManager subsetTypeManager,
            IValidator validator,
            IConfigurationManager storage,
            ISubsetUpdatedEventSource subsetStatusEventSource,
            object instance,
            string[] persistedPaths)
            : base(subsetTypeManager, validator, storage, subsetStatusEventSource, instance, persistedPaths) {
            // Every constructor routes through SetContext, so Context is never null once
            // construction finishes; a null context fails here rather than at the first Post or
            // Send.
            SetContext(context);
        }

        /// <summary>Initializes a new instance of the <see cref="SyncPersistenceManager" /> class.</summary>
        public SyncPersistenceManager(
            ISynchronizationContext context,
            ISubsetTypeManager subsetTypeManager,
            IValidator validator,
            IConfigurationManager storage,
            ISubsetUpdatedEventSource subsetStatusEventSource,
            object instance,
            string[] persistedPaths,
            ISubsetsComparer comparerToUseForPersistedPropertiesReloading)
            : base(subsetTypeManager, validator, storage, subsetStatusEventSource, instance, persistedPaths, comparerToUseForPersistedPropertiesReloading) {
            SetContext(context);
        }

        /// <summary>Initializes a new instance of the <see cref="SyncPersistenceManager" /> class.</summary>
        public SyncPersistenceManager(
            ISynchronizationContext context,
            ISubsetTypeManager subsetTypeManager,
            IValidator validator,
            IConfigurationManager storage,
            ISubsetUpdatedEventSource subsetStatusEventSource)
            : base(subsetTypeManager, validator, storage, subsetStatusEventSource) {
            SetContext(context);
        }

        private void SetContext(ISynchronizationContext context) {
            AdvancedGuard.CheckValuesNotNull(context);
            Context = context;
        }

        /// <summary>Gets the context this <see cref="SyncPersistenceManager"/> uses to perform all its operations.</summary>
        public ISynchronizationContext Context { get; private set; }

        /// <summary>
		/// Raises the modified event.
		/// </summary>
		/// <remarks>
		/// Posts the raising of the Modified event to the context.
		/// </remarks>
		public override void RaiseModified() {
			// Post, unlike Send, does not wait, so Modified handlers run later on the context and
			// the caller can return before they do.
			Context.Post(BaseRaiseModified);
		}

		/// <summary>
		/// Sets the subsets.
		/// </summary>
		/// <remarks>
		/// We override this here to implement using context.
		/// </remarks>
		protected override void SetSubsets() {
			// Send blocks until the context has run the update, so the persisted properties are
			// already set when SetSubsets returns.
			Context.Send(() => DoSetPersistedPropertiesValue());
		}

		/// <summary>
		/// Sets the subset.
		/// </summary>
		/// <param name="info">The info that describes the subset.</param>
		/// <remarks>
		/// We override this here to implement using context.
		/// </remarks>
		protected override void SetSubset(SubsetInfo info) {
			// The subset is applied through the context synchronously, for the same reason as in
			// SetSubsets.
			Context.Send(() => BaseSetSubset(info));
		}

        /// <summary>
        /// Wrapper so that Context.Post can take the base implementation; a lambda calling
        /// RaiseModified would call the override again and post forever.
        /// </summary>
        private void BaseRaiseModified() {
            base.RaiseModified();
        }

        /// <summary>
        /// Gives Context.Send a call to the base SetSubset rather than this override, which would
        /// only post again.
        /// </summary>
        private void BaseSetSubset(SubsetInfo info) {
            base.SetSubset(info);
        }
    }    
}

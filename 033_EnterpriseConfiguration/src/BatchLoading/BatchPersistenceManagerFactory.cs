using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.UpdateNotifications;
using Enterprise.Configuration.Validation;

namespace Enterprise.Configuration.BatchLoading
{
    /// <summary>
    /// A factory class to create persistence managers for building a <see cref="IBatchLoadable"/> object.
    /// </summary>
    public static class BatchPersistenceManagerFactory
    {
        /// <summary>
        /// Creates a persistence manager that will call <see cref="IBatchLoadable.OnStartBatchLoading"/>
        /// when it starts building and <see cref="IBatchLoadable.OnBatchLoaded"/> when it's done.
        /// </summary>
        /// <param name="subsetTypeManager">
        /// See <see cref="PersistenceManager(ISubsetTypeManager, IValidator, IConfigurationManager, ISubsetUpdatedEventSource, object, string[])"/>.
        /// </param>
        /// <param name="validator">
        /// See <see cref="PersistenceManager(ISubsetTypeManager, IValidator, IConfigurationManager, ISubsetUpdatedEventSource, object, string[])"/>.
        /// </param>
        /// <param name="storage">
        /// See <see cref="PersistenceManager(ISubsetTypeManager, IValidator, IConfigurationManager, ISubsetUpdatedEventSource, object, string[])"/>.
        /// </param>
        /// <param name="subsetStatusEventSource">
        /// See <see cref="PersistenceManager(ISubsetTypeManager, IValidator, IConfigurationManager, ISubsetUpdatedEventSource, object, string[])"/>.
        /// </param>
        /// <param name="instance">
        /// See <see cref="PersistenceManager(ISubsetTypeManager, IValidator, IConfigurationManager, ISubsetUpdatedEventSource, object, string[])"/>.
        /// </param>
        /// <param name="persistedPaths">
        /// See <see cref="PersistenceManager(ISubsetTypeManager, IValidator, IConfigurationManager, ISubsetUpdatedEventSource, object, string[])"/>.
        /// </param>
        public static IBuildingPersistenceManager CreateBatchingPersistenceManager(ISubsetTypeManager subsetTypeManager, IValidator validator, IConfigurationManager storage, ISubsetUpdatedEventSource subsetStatusEventSource, IBatchLoadable instance, string[] persistedPaths)
        {
            // The same instance is passed both as the object being built and as the batch target,
            // so its batch callbacks bracket its own build.
            return new PersistenceManagerBatchingDecorator(new PersistenceManager(subsetTypeManager, validator, storage, subsetStatusEventSource, instance, persistedPaths), instance);
        }

        /// <summary>
        /// Creates a persistence manager that will call <see cref="IBatchLoadable.OnStartBatchLoading"/>
        /// when it starts building and <see cref="IBatchLoadable.OnBatchLoaded"/> when it's done.
        /// </summary>
        /// <param name="context">
        /// See <see cref="SyncPersistenceManager(Enterprise.Common.Threading.ISynchronizationContext, ISubsetTypeManager, IValidator, IConfigurationManager, ISubsetUpdatedEventSource, object, string[])"/>.
        /// </param>
        /// <param name="subsetTypeManager">
        /// See <see cref="SyncPersistenceManager(Enterprise.Common.Threading.ISynchronizationContext, ISubsetTypeManager, IValidator, IConfigurationManager, ISubsetUpdatedEventSource, object, string[])"/>.
        /// </param>
        /// <param name="validator">
        /// See <see cref="SyncPersistenceManager(Enterprise.Common.Threading.ISynchronizationContext, ISubsetTypeManager, IValidator, IConfigurationManager, ISubsetUpdatedEventSource, object, string[])"/>.
        /// </param>
        /// <param name="storage">
        /// See <see cref="SyncPersistenceManager(Enterprise.Common.Threading.ISynchronizationContext, ISubsetTypeManager, IValidator, IConfigurationManager, ISubsetUpdatedEventSource, object, string[])"/>.
        /// </param>
        /// <param name="subsetStatusEventSource">
        /// See <see cref="SyncPersistenceManager(Enterprise.Common.Threading.ISynchronizationContext, ISubsetTypeManager, IValidator, IConfigurationManager, ISubsetUpdatedEventSource, object, string[])"/>.
        /// </param>
        /// <param name="instance">
        /// See <see cref="SyncPersistenceManager(Enterprise.Common.Threading.ISynchronizationContext, ISubsetTypeManager, IValidator, IConfigurationManager, ISubsetUpdatedEventSource, object, string[])"/>.
        /// </param>
        /// <param name="persistedPaths">
        /// See <see cref="SyncPersistenceManager(Enterprise.Common.Threading.ISynchronizationContext, ISubsetTypeManager, IValidator, IConfigurationManager, ISubsetUpdatedEventSource, object, string[])"/>.
        /// </param>
        public static IBuildingPersistenceManager CreateBatchingSyncPersistenceManager(Enterprise.Common.Threading.ISynchronizationContext context, ISubsetTypeManager subsetTypeManager, IValidator validator, IConfigurationManager storage, ISubsetUpdatedEventSource subsetStatusEventSource, IBatchLoadable instance, string[] persistedPaths)
        {
            // Same wrapping as the unsynchronized factory; only the inner manager differs, taking
            // a synchronization context first.
            return new PersistenceManagerBatchingDecorator(new SyncPersistenceManager(context, subsetTypeManager, validator, storage, subsetStatusEventSource, instance, persistedPaths), instance);
        }
    }
}

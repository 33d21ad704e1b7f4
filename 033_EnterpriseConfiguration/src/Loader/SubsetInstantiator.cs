/*
 * Loads a subset for an interface type from the storage the factory creates for it, and builds a
 * default when that storage cannot supply a value. Defaults are sought first from the settable
 * provider, then from a metadata-based provider whose CanHandle accepts every type.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Patterns;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Storage;

namespace Enterprise.Configuration.Loader
{
    public sealed class SubsetInstantiator : ISubsetInstantiator
    {
        private readonly ISubsetStorageFactory _storageFactory;
        private readonly ISubsetTypeManager _subsetTypeManager;

        private ISubsetsProvider _defaultSubsetsProvider;

        public SubsetInstantiator(ISubsetStorageFactory storageFactory, ISubsetTypeManager typeManager)
        {
            AdvancedGuard.CheckValuesNotNull(storageFactory, typeManager);

            _storageFactory = storageFactory;
            _subsetTypeManager = typeManager;

            // This starts with an empty prebuilt list, whose CanHandle returns false for every
            // type until the provider is replaced.
            DefaultSubsetsProvider = new DefaultSubsetsProvider();
        }

        public ISubsetsProvider DefaultSubsetsProvider
        {
            get
            {
                return _defaultSubsetsProvider;
            }
            set
            {
                AdvancedGuard.CheckValuesNotNull(value);
                _defaultSubsetsProvider = value;
            }
        }

        public object LoadSubset(Type subsetInterfaceType)
        {
            AdvancedGuard.CheckValuesNotNull(subsetInterfaceType);

            ISubsetStorage storage = _storageFactory.CreateSubsetStorage(subsetInterfaceType);

            // For serializable storage this is false when the data is missing, fails to decode or
            // has the wrong version, and then a default is built instead.
            if (!storage.CanProvideValue())
            {
                return CreateDefaultSubset(subsetInterfaceType);
            }

            return storage.Load();
        }

        public object CreateDefaultSubset(Type type)
        {
            // The handlers are built on each call, so a provider assigned later takes effect on
            // the next call. The metadata provider is listed last because it claims every type.
            var handlers = new IHandler<Type, object>[] { DefaultSubsetsProvider, new MetadataBasedDefaultSubsetProvider(_subsetTypeManager) };
            var aggregatingHandler = new FirstHandlingAggregatingHandler<Type, object>(handlers);

            return aggregatingHandler.Handle(type);
        }
    }
}

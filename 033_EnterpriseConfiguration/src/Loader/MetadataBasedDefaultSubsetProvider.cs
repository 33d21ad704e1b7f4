/*
 * Fallback default provider: CanHandle accepts every type, and handling creates a fresh instance
 * through the type manager and then applies SubsetTypeManager's default values for that subset
 * type.
 */
using System;
using Enterprise.Common.Patterns;
using Enterprise.Configuration.Persistence;

namespace Enterprise.Configuration.Loader
{
    internal sealed class MetadataBasedDefaultSubsetProvider : HandlerBase<Type, object>, ISubsetsProvider
    {
        private readonly ISubsetTypeManager _typeManager;

        public MetadataBasedDefaultSubsetProvider(ISubsetTypeManager subsetTypeManager)
        {
            _typeManager = subsetTypeManager;
        }

        public override bool CanHandle(Type subsetType)
        {
            return true;
        }

        protected override object GuardedHandle(Type subsetType)
        {
            object subset = _typeManager.CreateObject(subsetType);
            SubsetTypeManager.SetDefaultValues(subset, subsetType);
            return subset;
        }
    }
}

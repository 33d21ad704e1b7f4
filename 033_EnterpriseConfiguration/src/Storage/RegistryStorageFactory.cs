/*
 * Creates registry-backed storage objects for settings types marked with RegistryStoredAttribute.
 * CanHandleSubsetType reports whether that attribute is present, and CreateSubsetStorage builds a
 * RegistryConfigurationStorage for such a type. The storage name comes from the attribute or from
 * the resource provider. The subset type manager given to the constructor is passed to every
 * storage created.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Helpers;
using Enterprise.Common.Localizing;
using Enterprise.Common.Reflection;
using Enterprise.Configuration.Persistence;

namespace Enterprise.Configuration.Storage
{
    public sealed class RegistryStorageFactory : ISubsetStorageFactory
    {
        #region Implementation of ISubsetStorageFactory
        /// <summary>
        /// Creates a storage to persist a subset in the registry.
        /// </summary>
        ISubsetStorage ISubsetStorageFactory.CreateSubsetStorage(Type settingsType)
        {
            // A type without RegistryStoredAttribute makes RequestCustomAttribute throw the
            // NotSupportedException built below, so callers should test CanHandleSubsetType first.
            AdvancedGuard.CheckValuesNotNull(settingsType);

            // Retrieve storage name
            RegistryStoredAttribute sca = settingsType.RequestCustomAttribute<RegistryStoredAttribute>(
                () => new NotSupportedException(string.Format("Creation of properties storage failed: no {0} attribute specified on {1}",
                                                              typeof(RegistryStoredAttribute).FullName, settingsType.FullName)));

            string storageName = sca.StorageName;
            // When ResourceName is set, the localized string replaces StorageName entirely.
            if (sca.ResourceName != null)
            {                
                storageName = Enterprise.Common.Localizing.ResourceProviderExtensions.GetString(_resourceProvider, sca.ResourceName);
            }
            return new RegistryConfigurationStorage(storageName, settingsType, _subsetTypeManager);
        }
        public bool CanHandleSubsetType(Type settingsType)
        {
            AdvancedGuard.CheckValuesNotNull(settingsType);
            // Only the presence of the attribute is checked; its StorageName and ResourceName
            // values are not inspected here.
            return ReflectionHelper.HasAttribute(settingsType, typeof(RegistryStoredAttribute));
        }
        #endregion

        #region Ctor
        public RegistryStorageFactory(ISubsetTypeManager subsetTypeManager, IResourceProvider resourceProvider)
        {
            // Both dependencies are required because every storage created later uses them.
            AdvancedGuard.CheckValuesNotNull(subsetTypeManager, resourceProvider);
            _subsetTypeManager = subsetTypeManager;
            _resourceProvider = resourceProvider;
        }

        #endregion

        #region Private Members


        readonly ISubsetTypeManager _subsetTypeManager;
        private readonly IResourceProvider _resourceProvider;

        #endregion
    }
}

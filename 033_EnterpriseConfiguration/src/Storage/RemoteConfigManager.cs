using System;
using Enterprise.Common;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Transport;
using Enterprise.Configuration.UpdateNotifications;

namespace Enterprise.Configuration.Storage
{
    /// <summary>
    /// Provides methods for managing configuration settings on a remote configuration server.
    /// </summary>
    public sealed class RemoteConfigManager : IConfigurationManager
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RemoteConfigManager"/> class.
        /// </summary>
        /// <param name="settingsTransport">The settings transport.</param>
        /// <param name="xmlSubsetSerializerProvider">The XML subset serializer provider.</param>
        /// <param name="subsetStatusUpdater">The subset status updater.</param>
        /// <param name="subsetTypeManager">The subset type manager.</param>
        public RemoteConfigManager(ISettingsTransport settingsTransport, IXmlSubsetSerializerProvider xmlSubsetSerializerProvider, ISubsetUpdatedEventRaiser subsetStatusUpdater, ISubsetTypeManager subsetTypeManager)
        {
            AdvancedGuard.CheckValuesNotNull(settingsTransport, xmlSubsetSerializerProvider, subsetStatusUpdater, subsetTypeManager
                                             );
            _settingsTransport = settingsTransport;
            _subsetSerializerProvider = xmlSubsetSerializerProvider;
            _subsetStatusUpdater = subsetStatusUpdater;
            _subsetTypeManager = subsetTypeManager;
        }


        
        /// <summary>
        /// Wraps the COM transport in an adapter so both constructors end up with the same
        /// ISettingsTransport path.
        /// </summary>
        public RemoteConfigManager(ISettingsComTransport settingsComTransport, IXmlSubsetSerializerProvider xmlSubsetSerializerProvider, ISubsetUpdatedEventRaiser subsetStatusUpdater, ISubsetTypeManager subsetTypeManager)
            :
            this(new SettingsComTransportAdapter(settingsComTransport), xmlSubsetSerializerProvider, subsetStatusUpdater, subsetTypeManager)
        {
            // empty.
        }

        #region Implementation of IConfigurationManager
        /// <summary>
        /// Loads the applications settings from server.
        /// </summary>
        /// <returns></returns>
        public object Load(Type subsetInterface)
        {
            // Load does not fill defaults or validate; it returns whatever the deserializer builds
            // from the server payload.
            AdvancedGuard.CheckValuesNotNull(subsetInterface);
            return _subsetSerializerProvider.DeserializeSubset(subsetInterface, _settingsTransport.GetSerializedSettings(subsetInterface));            
        }

        /// <summary>
        /// Saves the specified application settings to server.
        /// </summary>
        /// <param name="subset">The subset.</param>
        public void Save(object subset)
        {
            AdvancedGuard.CheckValuesNotNull(subset);
            // The subset must be an instance of a type the subset type manager knows; otherwise
            // GetImplementedInterface throws ArgumentException before anything is sent.
            Type subsetInterface = _subsetTypeManager.GetImplementedInterface(subset.GetType());
            _settingsTransport.SetSerializedSettings(subsetInterface, _subsetSerializerProvider.SerializeSubset(subset));
            // Subscribers are notified only after the transport call returns, so a failed save
            // raises no update; the predicate matches just the saved interface, not related ones.
            _subsetStatusUpdater.RaiseSubsetUpdatedEvent(subsetType => subsetType == subsetInterface);
        }


        #endregion

        #region Private Members

        private readonly IXmlSubsetSerializerProvider _subsetSerializerProvider;
        private readonly ISettingsTransport _settingsTransport;
        private readonly ISubsetUpdatedEventRaiser _subsetStatusUpdater;
        private readonly ISubsetTypeManager _subsetTypeManager;


        #endregion

    }
}

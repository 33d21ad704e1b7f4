/*
 * Loads and saves configuration subsets identified by their interface type. A load asks the
 * instantiator for an instance and fills null members through the type manager. A save resolves
 * the subset's interface and obtains a storage from the factory. It then raises the updating
 * event, writes the subset, logs the change and finally raises the updated event for that
 * interface. The transport members add XML serialization on top of the same load and save paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.Threading;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Transport;
using Enterprise.Configuration.UpdateNotifications;

using Environment = System.Environment;


namespace Enterprise.Configuration.Storage
{
	/// <summary>
	/// Represents simple manager for configuration subsets.
	/// </summary>
	[Concurrent]
	public sealed class ConfigManager : ISettingsTransport, IConfigurationManager
	{
		private const string ChangedMessage = "Subset changed";
		private readonly ICryptographyCodecProvider _codecProvider;
		private readonly IComponentLogger _logger;
		private readonly ISubsetInstantiator _subsetInstantiator;
		private readonly IXmlSubsetSerializerProvider _serializerProvider;
		private readonly ISubsetStorageFactory _subsetStorageFactory;
		private readonly ISubsetUpdatedEventRaiser _subsetStatusUpdater;
		private readonly ISubsetTypeManager _subsetTypeManager;
		private readonly HashSet<Type> _loggingExclusions;

		public ConfigManager(IComponentLogger logger, ICryptographyCodecProvider codecProvider, ISubsetInstantiator subsetInstantiator,
			IXmlSubsetSerializerProvider serializerProvider, ISubsetStorageFactory subsetStorageFactory,
			ISubsetUpdatedEventRaiser subsetStatusUpdater, ISubsetTypeManager subsetTypeManager)
			: this(logger, codecProvider, subsetInstantiator, serializerProvider, subsetStorageFactory, subsetStatusUpdater, subsetTypeManager, Enumerable.Empty<Type>())
		{
		}

		/// <param name="loggingExclusions">Represents collection of types whose instances
		/// should not be logged.</param>
		public ConfigManager(IComponentLogger logger, ICryptographyCodecProvider codecProvider,
			ISubsetInstantiator subsetInstantiator, IXmlSubsetSerializerProvider serializerProvider, ISubsetStorageFactory subsetStorageFactory, 
			ISubsetUpdatedEventRaiser subsetStatusUpdater, ISubsetTypeManager subsetTypeManager, IEnumerable<Type> loggingExclusions)
		{
			AdvancedGuard.CheckValuesNotNull(new { logger, codecProvider,
				subsetInstantiator, serializerProvider, subsetStorageFactory, subsetStatusUpdater, subsetTypeManager, loggingExclusions });

			_logger = logger;
			_codecProvider = codecProvider;
			_subsetInstantiator = subsetInstantiator;
			_serializerProvider = serializerProvider;
			_subsetStorageFactory = subsetStorageFactory;
			_subsetStatusUpdater = subsetStatusUpdater;
			_subsetTypeManager = subsetTypeManager;
			// Copied into a set, so later changes to the caller's sequence have no effect and
			// lookups are by exact type.
			_loggingExclusions = new HashSet<Type>(loggingExclusions);
		}

		#region IConfigurationManager Members

		public object Load(Type subsetInterface)
		{
			AdvancedGuard.CheckValuesNotNull(new { subsetInterface });
			Guard.CheckTrue(subsetInterface.IsInterface, "subsetInterface");
			// Anything returned here has already passed through SetNotNullValues.
			return LoadSubset(subsetInterface);
		}

		public void Save(object newSubset)
		{	
			AdvancedGuard.CheckValuesNotNull(new { newSubset });
			SaveSubset(newSubset);
		}

		#endregion

		#region ISettingsTransport Members

		string ISettingsTransport.GetSerializedSettings(Type settingsType)
		{
			AdvancedGuard.CheckValuesNotNull(new { settingsType });
			Guard.CheckTrue(settingsType.IsInterface, "settingsType");
			
			// Loads through the same path as Load, so the serialized form includes the values
			// filled in by SetNotNullValues.
			return _serializerProvider.SerializeSubset(LoadSubset(settingsType));
		}

		void ISettingsTransport.SetSerializedSettings(Type settingsType, string serializedSettings)
		{
			AdvancedGuard.CheckValuesNotNull(new { settingsType });
			Guard.CheckNotEmpty(serializedSettings, "serializedSettings");
			Guard.CheckTrue(settingsType.IsInterface, "settingsType");

			// Goes through the public Save, so a deserialized subset is checked, stored, logged
			// and announced like any other.
			Save(_serializerProvider.DeserializeSubset(settingsType, serializedSettings));
		}

		#endregion

		private object LoadSubset(Type subsetInterface)
		{
			object subset = _subsetInstantiator.LoadSubset(subsetInterface);
			_subsetTypeManager.SetNotNullValues(subset);
			return subset;
		}

		private void SaveSubset(object newSubset)
		{
			// The storage is chosen by the interface the concrete object implements, not by its
			// runtime class.
			Type subsetInterfaceType = _subsetTypeManager.GetImplementedInterface(newSubset.GetType());
			ISubsetStorage subsetStorage = Guard.GetNotNull(_subsetStorageFactory.CreateSubsetStorage(subsetInterfaceType), 
				() => new ContractViolationException("_subsetStorageFactory.CreateSubsetStorage() did not return a valid instance."));
			// The updating event is raised before the write. Its handlers therefore run before the
			// storage is written.
			_subsetStatusUpdater.RaiseSubsetUpdatingEvent(newSubset);
			subsetStorage.Save(newSubset);
			LogSubsetChanged(subsetInterfaceType, newSubset);
			// This MUST be called after subset saving is complete since event raiser's handlers may
			// reload subset.
			SubsetUpdated(subsetInterfaceType);
		}

		private void SubsetUpdated(Type subsetInterface)
		{
			// The predicate matches only the exact Type instance of the saved interface, so only
			// that subset type is reported as updated.
			this._subsetStatusUpdater.RaiseSubsetUpdatedEvent(subsetType => ReferenceEquals(subsetType, subsetInterface));
		}

		private void LogSubsetChanged(Type subsetInterfaceType, object subset)
		{
			_logger.Write(GetSubsetChangedLogEventSeverity(subsetInterfaceType), ConstructSubsetChangedLogMessage(subset));
		}

		private EventSeverity GetSubsetChangedLogEventSeverity(Type subsetInterfaceType)
		{
			// Excluded types are still logged, only at Verbose instead of Information, so the full
			// serialized content stays out of normal logs.
			return _loggingExclusions.Contains(subsetInterfaceType) ? EventSeverity.Verbose : EventSeverity.Information;
		}

		private string ConstructSubsetChangedLogMessage(object subset)
		{
			// For a subset of type A.B this gives "[A.B] Subset changed:", then a newline, the
			// encoded formatted XML and a final newline. The codec for the subset's type encodes
			// that XML before logging.
			return string.Format("[{1}] {2}: {0}{3}{0}", Environment.NewLine, subset.GetType().FullName, ChangedMessage,
				_codecProvider.GetCodec(subset.GetType()).Encode(_serializerProvider.SerializeSubsetFormatted(subset)));
		}
	}
}

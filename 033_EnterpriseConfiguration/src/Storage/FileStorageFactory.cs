/*
 * Creates file-based storages for settings types marked FileStored. The storage directory is
 * created when the factory is constructed, and every storage uses that path. One
 * FileConfigurationStorage is created per settings type and kept in a synchronized dictionary.
 * Repeated requests for a type therefore return the same instance.
 */
using System;
using System.IO;

using Enterprise.Common;
using Enterprise.Common.Helpers;
using Enterprise.Common.Threading.SynchronizedCollections;


namespace Enterprise.Configuration.Storage
{
	public class FileStorageFactory : SerializableConfigurationStorageFactoryBase
	{
		private readonly string _storagePath;
		private readonly SynchronizedDictionary<Type, ISubsetStorage> _subsetStorageFactories =
			new SynchronizedDictionary<Type, ISubsetStorage>();
	
		public FileStorageFactory(string storagePath, SerializableConfigurationStorageFactoryParameters serializableConfigurationStorageFactoryParameters)
			: base(Guard.GetNotNull(serializableConfigurationStorageFactoryParameters, "serializableConfigurationStorageFactoryParameters"))
		{
			AdvancedGuard.CheckValuesNotNull(new { storagePath });
			// Directory.CreateDirectory does nothing when the directory already exists, so several
			// factories can share a path.
			Directory.CreateDirectory(storagePath);
			_storagePath = storagePath;
		}

		public override ISubsetStorage CreateSubsetStorage(Type settingsType)
		{
			Guard.CheckNotNull(settingsType, "settingsType");
			// The factory delegate runs only when the type has no cached storage yet.
			return _subsetStorageFactories.GetOrCreateValue(settingsType, 
				() => new FileConfigurationStorage(_storagePath, 
					CreateSerializableConfigurationStorageParameters(settingsType)));
		}
		
		public override bool CanHandleSubsetType(Type settingsType)
		{
			return ReflectionHelper.HasAttribute(settingsType, typeof(FileStoredAttribute));
		}
	}
}

using System;

namespace Enterprise.Configuration.Storage
{
	/// <summary>
	/// Storage of the subsets marked with <see cref="ClusterStoredAttribute"/>: the settings shared by
	/// every node of a cluster or DAG. Each subset is one file, as with <see cref="FileStorageFactory"/>,
	/// under a folder that all nodes reach; the nodes notice each other's changes through
	/// <see cref="SubsetsVersionWatcher"/>.
	/// </summary>
	public class ClusterStorageFactory : FileStorageFactory
	{
		public ClusterStorageFactory(string storagePath, SerializableConfigurationStorageFactoryParameters serializableConfigurationStorageFactoryParameters)
			: base(storagePath, serializableConfigurationStorageFactoryParameters)
		{
		}

		public override bool CanHandleSubsetType(Type settingsType)
		{
			return ClusterStoredAttribute.IsMarked(settingsType);
		}
	}
}

/*
 * Routes a settings type to one of several storage factories. The type must carry a
 * StorageSpecificationAttribute; the request fails with NotSupportedException otherwise. The first
 * factory in StorageFactorySet that says it can handle the type creates the storage, so list order
 * decides between overlapping factories. The attribute itself appears only in the error message;
 * each factory checks its own attribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Common.Reflection;


namespace Enterprise.Configuration.Storage
{
	public sealed class SubsetStorageFactory : ISubsetStorageFactory
	{
		private readonly List<ISubsetStorageFactory> _storageFactorySet = new List<ISubsetStorageFactory>();

		public SubsetStorageFactory()
		{		
		}

		public SubsetStorageFactory(IEnumerable<ISubsetStorageFactory> storageFactories)
		{
			AdvancedGuard.CheckValuesNotNull(new { storageFactories });
			_storageFactorySet.AddRange(storageFactories);
		}
		
		#region Properties

		/// <summary>
		/// The list is exposed directly, so callers can add factories or reorder them after
		/// construction.
		/// </summary>
		public List<ISubsetStorageFactory> StorageFactorySet
		{
			get
			{
				return _storageFactorySet;
			}
		}

		#endregion

		#region ISubsetStorageFactory Members

		public ISubsetStorage CreateSubsetStorage(Type settingsType)
		{
			AdvancedGuard.CheckValuesNotNull(new { settingsType });

			// The single-attribute request also fails when more than one storage specification
			// attribute is found.
			StorageSpecificationAttribute storageSpecification = settingsType.RequestSingleCustomAttribute<StorageSpecificationAttribute>
				(() => new NotSupportedException(string.Format(
				"Creation of properties storage for {0} type failed: neither storage specification attribute is specified on {0} " 
				+ "or DefaultStorageFactory property is set.Try specifying attribute derived from {1} or setting to not null DefaultStorageFactory property",
				settingsType.FullName, typeof(StorageSpecificationAttribute))));

			// Factories that claim every type must come last, or they hide the ones after them.
			ISubsetStorageFactory storageFactory = StorageFactorySet.FirstOrDefault(storageFactorySet => storageFactorySet.CanHandleSubsetType(settingsType));

			Guard.CheckNotNull(storageFactory, () => new NotSupportedException(string.Format(
				"Creation of properties storage for {0} type failed: no such storage specification supported: {1}. Try adding storage factory for {1} "
				+ "in StorageSet property", settingsType.FullName, storageSpecification.GetType().FullName)));
				
			return storageFactory.CreateSubsetStorage(settingsType);
		}

		public bool CanHandleSubsetType(Type settingsType)
		{
			// Always true, so a SubsetStorageFactory placed inside another's StorageFactorySet
			// catches every type that reaches it.
			return true;
		}
		#endregion

	}
}

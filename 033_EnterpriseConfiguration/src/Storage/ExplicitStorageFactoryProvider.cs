/*
 * Serves ready-made storage instances for settings types marked ExplicitlyStored. Storages are
 * registered up front or added later through the Storages collection. A request first checks that
 * the type carries the attribute. It then returns the first registered storage whose SettingsType
 * equals the requested type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;

using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Common.Helpers;
using Enterprise.Common.Reflection;


namespace Enterprise.Configuration.Storage
{
	public sealed class ExplicitStorageFactoryProvider : ISubsetStorageFactory
	{
		private readonly Collection<ISubsetStorage> _storages = new Collection<ISubsetStorage>();

		public ExplicitStorageFactoryProvider()
		{
		}

		public ExplicitStorageFactoryProvider(IEnumerable<ISubsetStorage> storages)
		{
			AdvancedGuard.CheckValuesNotNull(new { storages });
			_storages.AddRange(storages);
		}

		#region Properties

		/// <summary>
		/// The collection is exposed directly, so callers can add or remove storages after
		/// construction.
		/// </summary>
		public ICollection<ISubsetStorage> Storages
		{
			get
			{
				return _storages;
			}
		}
		#endregion
		
		#region ISubsetStorageFactory Members

		ISubsetStorage ISubsetStorageFactory.CreateSubsetStorage(Type settingsType)
		{
			AdvancedGuard.CheckValuesNotNull(new { settingsType });
			CheckSettingsType(settingsType);

			// No new storage is created; the registered instance is returned. Repeated requests
			// for the same type therefore share one object.
			return GetMatchingStorage(settingsType);
		}

		public bool CanHandleSubsetType(Type settingsType)
		{
			// Only the attribute decides; whether a matching storage is registered is checked
			// later, in CreateSubsetStorage.
			return ReflectionHelper.HasAttribute(settingsType, typeof (ExplicitlyStoredAttribute));
		}
		#endregion

		private ISubsetStorage GetMatchingStorage(Type settingsType)
		{
			// Find first storage that can handle specified type of subset.
			var subsetStorage = Storages.FirstOrDefault(item => item.SettingsType == settingsType);

			Guard.CheckNotNull(subsetStorage,
				() => new NotSupportedException(string.Format("Creation of properties storage for {0} type failed. "
				+ "Try adding storage for {0} in Storages property.", settingsType.FullName)));

			return subsetStorage;
		}

		private void CheckSettingsType(ICustomAttributeProvider settingsType)
		{
			// The lambda supplies the exception raised when the attribute is absent.
			settingsType.RequestCustomAttribute<ExplicitlyStoredAttribute>(() =>
				new NotSupportedException(string.Format(
					"Storage creation failed: {0} used incorrectly. "
					+ "Use it only to create storages with {1} attribute set.",
					GetType(), typeof (ExplicitlyStoredAttribute))));
		}
	}
}

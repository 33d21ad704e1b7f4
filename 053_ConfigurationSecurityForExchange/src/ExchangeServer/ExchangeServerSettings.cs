using Enterprise.Configuration.ClientHolder.Helpers;
using Enterprise.Configuration.Storage;
using System;
using System.Collections.Generic;

namespace Configuration.SecurityForExchange.ExchangeServer
{
	/// <summary>
	/// Subset of protection state for a configured Exchange Information Store.
	/// </summary>
	public interface IExchangeStoreProtectionState
	{
		/// <summary>
		/// Allows to access/modify stores GUID.
		/// </summary>
		Guid StoreGuid { get; set; }

		/// <summary>
		/// Allows to check/specify if virus scanning for Exchange Information Store is enabled.
		/// </summary>
		bool VirusScanEnabled { get; set; }
	}

	/// <summary>
	/// Subset of Exchange stores protection states.
	/// </summary>
	[ClusterStored]
	public interface IGlobalExchangeStoreStates
	{
		/// <summary>
		/// Allows to access/modify existing stores collection.
		/// </summary>
		ICollection<IExchangeStoreProtectionState> Stores { get; set; }
	}
	/// <summary>
	/// Explicitly stored subset to store IExchangeStore items.
	/// </summary>
	[ExplicitlyStored]
	public interface IStoragesSubset
	{
		/// <summary>
		/// Allows to access/modify existing storages collection.
		/// </summary>
		IList<IExchangeStore> Stores { get; set; }
	}
}

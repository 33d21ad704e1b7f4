using System.Collections.Generic;
using Enterprise.Configuration.Storage;

namespace Configuration.SecurityForExchange.ExchangeWebServices
{
	/// <summary>
	/// Exchange Web Services information storage.
	/// </summary>
	[ExplicitlyStored]
	public interface IExchangeWebServicesSubset
	{
		/// <summary>
		/// Web services collection.
		/// </summary>
		ICollection<string> WebServices { get; set; }
	}
}

using System;
using System.ServiceModel;
using Scanning.Antivirus.Engine.Interop;

namespace BusinessRules.Antivirus.AntivirusScannerService
{
	/// <summary>
	/// The scan the antivirus scanner process publishes to the service.
	/// </summary>
	[ServiceContract]
	public interface IAntivirusScannerService
	{
		/// <summary>
		/// Scans the object stored under <paramref name="storeObjectId"/>; with
		/// <see cref="CleaningMode.Delete"/> the infected objects are removed from it.
		/// </summary>
		[OperationContract]
		AntivirusScannerService.AntivirusScannerResult Scan(Guid storeObjectId, TimeSpan timeout, CleaningMode cleaningMode, ScanningMode scanningMode);
	}
}

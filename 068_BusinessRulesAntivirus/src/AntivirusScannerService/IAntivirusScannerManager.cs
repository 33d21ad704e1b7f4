using System.ServiceModel;

namespace BusinessRules.Antivirus.AntivirusScannerService
{
	/// <summary>
	/// The engine management the antivirus scanner process publishes to the service (bases
	/// updates lock and reload the engine through it).
	/// </summary>
	[ServiceContract]
	public interface IAntivirusScannerManager
	{
		[OperationContract]
		void Lock();

		[OperationContract]
		void Unlock();

		[OperationContract]
		void Reload();

		[OperationContract]
		int GetNumberOfRecords();

		[OperationContract]
		bool IsInNormalMode();
	}
}

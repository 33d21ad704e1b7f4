using BusinessRules.Antivirus.AntivirusScannerService;
using BusinessRules.Scanning;
using Enterprise.Common.Patterns.ObjectsPooling;
using Updater.BusinessRules.Interfaces;

namespace BusinessRules.Antivirus
{
	/// <summary>
	/// The antivirus engine as the updater sees it in the service: each call goes to a scanner
	/// manager taken from the pool.
	/// </summary>
	public class AntivirusScannerAdapter : ObjectsPoolAdapterBase<IAntivirusScannerManager>, IScanner
	{
		public AntivirusScannerAdapter(IObjectsPool<IAntivirusScannerManager> objectsPool)
			: base(objectsPool)
		{
		}

		public void Lock()
		{
			ExecuteAction(manager => manager.Lock());
		}

		public void Unlock()
		{
			ExecuteAction(manager => manager.Unlock());
		}

		public void Reload()
		{
			ExecuteAction(manager => manager.Reload());
		}

		public int GetNumberOfRecords()
		{
			return ExecuteFunc(manager => manager.GetNumberOfRecords());
		}
	}
}

/*
 * Presents a pool of IAntispamScannerManager objects as one manager. ReloadDataBase is forwarded
 * through the base's ExecuteAction to the adaptee it supplies, and nothing is returned.
 */
using Enterprise.Common.Patterns.ObjectsPooling;
using Exchange.Scanning.Antispam;
using Exchange.Scanning.Antispam.Interfaces;
using Scanning.Antispam;
using BusinessRules.Scanning;

namespace BusinessRules.Antispam.AntispamScannerAdapters
{
	public class AntispamScannerManagerForPool : ObjectsPoolAdapterBase<IAntispamScannerManager>, IAntispamScannerManager
	{
		public AntispamScannerManagerForPool(IObjectsPool<IAntispamScannerManager> objectsPool)
			:base(objectsPool)
		{
		}

		public void ReloadDataBase()
		{
			ExecuteAction(adaptee => { adaptee.ReloadDataBase(); });
		}
	}
}

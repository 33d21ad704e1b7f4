/*
 * Exposes the antispam scanner manager through the updater's IScanner interface; only Reload does
 * any work.
 */
using Updater.BusinessRules.Interfaces;
using Exchange.Scanning.Antispam;
using Exchange.Scanning.Antispam.Interfaces;
using Enterprise.Common;

namespace Updater.BusinessRules.SecurityForExchange
{
	public sealed class AntispamScannerManagerAdapter : IScanner
	{
		public AntispamScannerManagerAdapter(IAntispamScannerManager scannerManager)
		{
			_scannerManager = Guard.GetNotNull( scannerManager, "scannerManager" );
		}

		#region IScanner Members

		/// <summary>
		/// Lock and Unlock do nothing for the antispam scanner.
		/// </summary>
		public void Lock()
		{}

		public void Unlock()
		{}

        public void Reload()
        {
		    try
		    {
                _scannerManager.ReloadDataBase();
		    }
            catch(KasException e)
		    {
                // A KasException from the reload is rethrown as BasesReloadFailException with the
                // original kept as inner exception; other exceptions pass through unchanged.
                throw new BasesReloadFailException( "Antispam database reload failed", e );
		    }
		}

		public int GetNumberOfRecords()
		{
			// No record count is available here, so 0 is returned.
			return 0;
		}
		#endregion

		private readonly IAntispamScannerManager _scannerManager;
	}
}

/*
 * A smoke tester that reloads the scanner and reports success. A failure can only surface as an
 * exception from Reload, never as a false result.
 */
using Enterprise.Common;
using Updater.BusinessRules.Interfaces;
using Updater.BusinessRules.UpdaterTransactions;

namespace Enterprise.Updater.Tasks.UpdaterTransactions
{
	public sealed class ScannerReloadingBasesSmokeTester : IBasesSmokeTester
	{
		private readonly IScanner _scanner;

		public ScannerReloadingBasesSmokeTester(IScanner scanner)
		{
			AdvancedGuard.CheckValuesNotNull(scanner);

			_scanner = scanner;
		}

		#region IBasesSmokeTester Members

		public bool PerformBasesSmokeTest()
		{
			_scanner.Reload();

			return true;
		}

		#endregion
	}
}

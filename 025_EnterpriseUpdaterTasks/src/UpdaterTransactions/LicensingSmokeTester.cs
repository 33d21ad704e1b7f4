/*
 * Acts as a smoke tester that only refreshes the licensing status, passing false, and always
 * reports success, so its result never makes an aggregated test fail.
 */
using Enterprise.Common;
using Enterprise.Common.Licensing;
using Updater.BusinessRules.UpdaterTransactions;

namespace Enterprise.Updater.Tasks.UpdaterTransactions
{
	public sealed class LicensingSmokeTester : IBasesSmokeTester
	{
		private readonly ILicensingStatusRefresher _licensingStatusRefresher;

		public LicensingSmokeTester(ILicensingStatusRefresher licensingStatusRefresher)
		{
			AdvancedGuard.CheckValuesNotNull(licensingStatusRefresher);

			_licensingStatusRefresher = licensingStatusRefresher;
		}

		#region IBasesSmokeTester Members

		public bool PerformBasesSmokeTest()
		{
			_licensingStatusRefresher.RefreshLicensingStatus(false);

			return true;
		}

		#endregion
	}
}

/*
 * Smoke-tests the installed antispam bases by scanning one small fixed message with the real
 * scanner. The message is copied into a temporary object-store object. It is then scanned with the
 * provider's filter options, a KAS configuration with external lookups turned off, and the
 * configured timeout. A scan that times out stops the watchdog stopper, but the method still
 * reports success.
 */
using System.IO;
using BusinessRules.Antispam;
using Enterprise.Common;
using Enterprise.Common.Services;
using Exchange.Scanning.Antispam;
using System;
using Enterprise.Common.Interop;
using Exchange.Scanning.Antispam.Interfaces;
using Scanning.Antispam;
using Updater.BusinessRules.UpdaterTransactions;

namespace Updater.BusinessRules.SecurityForExchange
{
	public class AntispamBasesSmokeTester : IBasesSmokeTester
	{
		public bool PerformBasesSmokeTest()
		{
			// The store object is sized from the stream length, so it holds exactly the UTF-8
			// bytes of the test text.
			using (var stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes("Test antispam scanning message")))
			using (var storeObject = _objectStore.CreateObject((int) stream.Length, Enterprise.ObjectStore.StoreObjectType.Temporary))
			{
				StreamToStream.CarryAll(stream, storeObject);

				var kasConfiguration = _antispamConfigurationProvider.CreateKasConfiguration();

				// Cloud, DNS, GSG and SPF use are switched off, so the scan's outcome does not
				// depend on those external services.
				DisableExternalServicesUse(kasConfiguration);

				var result = _antispamScanner.Scan(storeObject.Id, new Envelope("127.0.0.1", "test", "test", "test@test.com", new[] {"test@test.net"}),
					new AntispamScanSettings
					{
						FiltrationOptions = _antispamConfigurationProvider.CreateFilterOptions(),
						KasConfiguration = kasConfiguration,
						Timeout = _smokeTestTimeout
					});
				// Only a timeout leads to action; the scan verdict itself is ignored.
				if (result.IsScanTimedOut)
				{
					_watchdogStopper.Stop();
				}
			}
			// Returns true on every path that does not throw, so AntispamUpdater takes its
			// nothing-downloaded shortcut whenever this scan finishes.
			return true;
		}

		private static void DisableExternalServicesUse(KasConfiguration kasConfiguration)
		{
			kasConfiguration.UseCloud = false;
			kasConfiguration.UseDns = false;
			kasConfiguration.UseGsg = false;
			kasConfiguration.UseSpf = false;
		}

		#region Constructors

		/// <summary>
		/// All dependencies except the timeout value must be non-null, which the guard checks
		/// before any field is set.
		/// </summary>
		protected AntispamBasesSmokeTester(IAntispamScanner antispamScanner, IAntispamConfigurationProvider antispamConfigurationProvider, IStoppable watchdogStopper, TimeSpan smokeTestTimeout, Enterprise.ObjectStore.IObjectStore objectStore)
		{
            AdvancedGuard.CheckValuesNotNull(antispamScanner, antispamConfigurationProvider, watchdogStopper, objectStore);

			_antispamScanner = antispamScanner;
		    _antispamConfigurationProvider = antispamConfigurationProvider;
		    _smokeTestTimeout = smokeTestTimeout;
		    _objectStore = objectStore;
		    _watchdogStopper = watchdogStopper;

		}
		#endregion

		#region Private members

        private readonly IAntispamConfigurationProvider _antispamConfigurationProvider;
        private readonly TimeSpan _smokeTestTimeout;
        private readonly IStoppable _watchdogStopper;
		private readonly IAntispamScanner _antispamScanner;
        private readonly Enterprise.ObjectStore.IObjectStore _objectStore;
	    #endregion
	}
}

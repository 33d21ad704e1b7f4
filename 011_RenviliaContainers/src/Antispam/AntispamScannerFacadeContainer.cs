/*
 * Client side of the antispam out-of-process service. It sets up a common facade for the
 * "Antispam.OutprocScanner.exe" process under the given watchdog, then hands out object pools per
 * antispam interface. The component logger comes from the Spring context and is resolved once, in
 * the constructor.
 */
using LiteContainer.Spring;
using Enterprise.Common.Logging;
using Enterprise.LiteContainer;
using Enterprise.Common.Patterns.ObjectsPooling;
using Exchange.Scanning.Antispam;
using Scanning.Antispam;
using Renvilia.Containers.Watchdog;

namespace Renvilia.Containers.Antispam
{
	public class AntispamScannerFacadeContainer : SpringAwareLiteContainerBase
	{
		private readonly CommonOutprocServiceFacadeContainer _antispamCommonOutprocServiceFacadeContainer;
		private readonly System.Func<IComponentLogger> antispamScannerComponentLogger;

		public AntispamScannerFacadeContainer(ILiteContainer container, IApplicationContextProvider applicationContextProvider, WatchdogContainer watchdogContainer) 
			: base(container, applicationContextProvider)
		{
			// Assigned first because it is invoked on the next statement, which performs the
			// Spring lookup during construction.
			antispamScannerComponentLogger = GetSingletonFromSpring(() => antispamScannerComponentLogger);

			_antispamCommonOutprocServiceFacadeContainer = new CommonOutprocServiceFacadeContainer(
				container, watchdogContainer, "Antispam", antispamScannerComponentLogger(), "Antispam.OutprocScanner.exe");
		}

		/// <summary>
		/// Each getter asks the shared facade for a pool typed to one interface. All four share one
		/// facade and its "Antispam" service settings.
		/// </summary>
		public IObjectsPool<IAntispamScanner> GetAntispamScanner()
		{
			return _antispamCommonOutprocServiceFacadeContainer.GetServicePool<IAntispamScanner>();
		}

		public IObjectsPool<IAntispamScannerManager> GetAntispamScannerManager()
		{
			return _antispamCommonOutprocServiceFacadeContainer.GetServicePool<IAntispamScannerManager>();
		}

		public IObjectsPool<IAntispamBinariesVersionProvider> GetAntispamBinariesVersionProvider()
		{
			return _antispamCommonOutprocServiceFacadeContainer.GetServicePool<IAntispamBinariesVersionProvider>();
		}

		public IObjectsPool<ICytazoConfigurationUpdater> GetCytazoConfigurationUpdater()
		{
			return _antispamCommonOutprocServiceFacadeContainer.GetServicePool<ICytazoConfigurationUpdater>();
		}
	}
}

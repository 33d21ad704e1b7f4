/*
 * Wires the Moebius components into the lite container. It draws the paths and the service locator
 * from KasCommonContainer, and the smoke tester, session pool resetter and engine from
 * AntispamScannerContainer. Both containers arrive as accessors and are only invoked inside
 * factories. Moebius feeds MoebiusController, which feeds MoebiusSwitcher. The switcher is
 * registered with persisted settings and with the eager initializer.
 */
using System;

using Enterprise.Configuration.UpdateNotifications;
using Enterprise.LiteContainer;
using Enterprise.LiteContainer.EagerInitialization;

using Exchange.Scanning.Antispam;
using Exchange.Scanning.Antispam.Moebius;

using Configuration.SecurityForExchange.Antispam.BusinessRules;
using Configuration.SecurityForExchange.Antispam.Engine;

using Enterprise.Configuration;

using Exchange.Scanning.Antispam.Interfaces;
using Exchange.Scanning.Antispam.Interop;


namespace Renvilia.Containers.Antispam
{
	public class MoebiusContainer
	{
		private readonly CommonInfrastructureContainer _commonContainer;

		private readonly ILiteContainer _container;

		public MoebiusContainer(ILiteContainer container, IEagerObjectsInitializer eagerObjectsInitializer, CommonInfrastructureContainer commonContainer, Func<KasCommonContainer> kasCommonContainer, Func<AntispamScannerContainer> antispamScannerContainer)
		{
			_container = container;
			_commonContainer = commonContainer;
			KasCommonContainer = kasCommonContainer;
			AntispamScannerContainer = antispamScannerContainer;

			// Moebius is built on the shared service locator from KasCommonContainer.
			Moebius = _container.RegisterSingleton(() => Moebius, () => new Moebius(KasCommonContainer().RenviliaPelnelixServiceLocator()));
			// MoebiusInitData takes the database path, the service path and the plugins path, in
			// that order. KasSessionPoolResetter is passed without being invoked, unlike
			// BasesSmokeTester.
			MoebiusController = _container.RegisterSingleton(() => MoebiusController, () =>
				new MoebiusController(
					Moebius(),
					new MoebiusInitData(KasCommonContainer().DatabasePath(), KasCommonContainer().AntispamServicePath(), KasCommonContainer().PluginsPath()),
					_commonContainer.DelayedJobExecuter(),
					TimeSpan.FromMinutes(5),
					_commonContainer.ComponentLogger(),
                    AntispamScannerContainer().BasesSmokeTester(),
					AntispamScannerContainer().KasSessionPoolResetter));
			// KasEngine() is called first and its result is discarded, so the engine exists before
			// the switcher is built. The configurer persists the switcher's
			// AntispamGeneralSettings and MoebiusSettings.
			MoebiusSwitcher = _commonContainer.RegisterSingletonWithPersistenceManager(() => MoebiusSwitcher, () =>
				{
                    AntispamScannerContainer().KasEngine();
                    return new MoebiusSwitcher(MoebiusController(), _commonContainer.SubsetUpdatingNotifier(), KasCommonContainer().PelnelixProxySettingsApplier());
				},
				(configurer, moebius) => configurer
                    .AddPersistedProperty<IAntispamGeneralSettings>(() => moebius.AntispamGeneralSettings)
                    .AddPersistedProperty<IMoebiusSettings>(() => moebius.MoebiusSettings));
            // Eager registration of the switcher also creates the controller, Moebius, the engine
            // and the proxy settings applier at that point.
            eagerObjectsInitializer.Add(() => MoebiusSwitcher);
        }

		public Func<IMoebius> Moebius { get; private set; }
		public Func<IMoebiusController> MoebiusController { get; private set; }
		public Func<KasCommonContainer> KasCommonContainer { get; private set; }
        public Func<AntispamScannerContainer> AntispamScannerContainer { get; private set; }
		public Func<IMoebiusRestarter> MoebiusSwitcher { get; private set; }



		#region CreateMethods

		/// <summary>
		/// This repeats the Moebius factory lambda in the constructor; keep both in step.
		/// </summary>
		private IMoebius CreateMoebius()
		{
			return new Moebius(KasCommonContainer().RenviliaPelnelixServiceLocator());
		}

		/// <summary>
		/// This repeats the controller factory in the constructor, including the five-minute
		/// TimeSpan.
		/// </summary>
		private IMoebiusController CreateMoebiusController()
		{
			return new MoebiusController(
				Moebius(),
				new Exchange.Scanning.Antispam.Interfaces.MoebiusInitData(KasCommonContainer().DatabasePath(), KasCommonContainer().AntispamServicePath(), KasCommonContainer().PluginsPath()),
				_commonContainer.DelayedJobExecuter(),
				TimeSpan.FromMinutes(5),
				_commonContainer.ComponentLogger(),
                AntispamScannerContainer().BasesSmokeTester(),
				AntispamScannerContainer().KasSessionPoolResetter);
		}

		/// <summary>
		/// This repeats the switcher factory, including the KasEngine() call that must come before
		/// the switcher is built.
		/// </summary>
		private MoebiusSwitcher CreateMoebiusSwitcher()
		{
            AntispamScannerContainer().KasEngine();             return new MoebiusSwitcher(MoebiusController(), _commonContainer.SubsetUpdatingNotifier(), KasCommonContainer().PelnelixProxySettingsApplier());
		}
		#endregion
	}
}

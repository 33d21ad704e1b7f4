/*
 * Bundles the dependencies that a transactional updater needs into one object passed to
 * TransactionalUpdaterBase, with every property set only in the constructor. The constructor
 * null-checks seven of the eight arguments. licensingStatusProvider is the one argument not passed
 * to the check, and TransactionalUpdaterBase.Execute calls it first.
 */
using Enterprise.Common;
using Enterprise.Common.Licensing;
using Enterprise.Common.Logging;
using Enterprise.Common.Localizing;
using Enterprise.Common.Threading;
using Updater.BusinessRules;
using Updater.BusinessRules.UpdaterTransactions;

namespace Enterprise.Updater.Tasks.UpdaterTransactions
{
	public sealed class TransactionalUpdaterParametersBase
	{
		public TransactionalUpdaterParametersBase(
			ILicensingProvider licensingStatusProvider, IExtendedConfigurationContainer configurationContainer,
			IGuard basesGuard,
			IGuardedResource<IUpdaterService1Factory> updaterServiceFactory,
			ILicensingStatusRefresher licensingStatusRefresher,
			IResourceProvider resourceProvider,
			IComponentLogger logger,
			ITransactionalUpdateController updateController)
		{
			AdvancedGuard.CheckValuesNotNull(
				basesGuard, updaterServiceFactory, logger, licensingStatusRefresher, configurationContainer,
				resourceProvider, updateController);

			LicensingStatusProvider = licensingStatusProvider;
			ConfigurationContainer = configurationContainer;
			// TransactionalUpdaterBase.Execute wraps the whole UpdateController.Update call in
			// this guard's InvokeWith.
			BasesGuard = basesGuard;
			UpdaterServiceFactory = updaterServiceFactory;
			LicensingStatusRefresher = licensingStatusRefresher;
			ResourceProvider = resourceProvider;
			Logger = logger;
			UpdateController = updateController;
		}

		public ILicensingProvider LicensingStatusProvider { get; private set; }

		public IExtendedConfigurationContainer ConfigurationContainer { get; private set; }

		public IGuard BasesGuard { get; private set; }

		public IGuardedResource<IUpdaterService1Factory> UpdaterServiceFactory { get; private set; }

		/// <summary>
		/// Execute calls this after any update result other than CoolOff, passing whether the
		/// result differed from NoError.
		/// </summary>
		public ILicensingStatusRefresher LicensingStatusRefresher { get; private set; }

		public IResourceProvider ResourceProvider { get; private set; }

		public IComponentLogger Logger { get; private set; }

		/// <summary>
		/// TransactionalUpdaterBase's constructor subscribes to this controller's progress event,
		/// and TryAbort cancels through it.
		/// </summary>
		public ITransactionalUpdateController UpdateController { get; private set; }
	}
}

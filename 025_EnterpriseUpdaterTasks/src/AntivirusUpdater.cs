/*
 * Concrete antivirus update task. It passes all its dependencies unchanged to UpdaterBase, which
 * runs the update, and supplies only a name for log messages and a custom step that does nothing.
 */
using Enterprise.Common;
using Enterprise.Common.Licensing;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Common.Threading;
using Updater.BusinessRules;

namespace Enterprise.Updater.Tasks
{
	public sealed class AntivirusUpdater : UpdaterBase
	{
		public AntivirusUpdater(IGuard basesGuard, IGuardedResource<IUpdaterService1Factory> updaterServiceFactory, IUpdateControllerFactory factory, IComponentLogger logger, ILicensingProvider licensingProvider, IExtendedConfigurationContainer configurationContainer, ILicensingStatusRefresher licensingStatusRefresher, IResourceProvider resourceProvider)
			: base(basesGuard, updaterServiceFactory, factory, logger, licensingProvider, configurationContainer, licensingStatusRefresher, resourceProvider)
		{
		}

		protected override CustomStepAction CreateCustomAction()
		{
			// No extra step runs during the update controller's work.
			return Actions.DoNothing;
		}

		protected override string Name
		{
			get
			{
				return "AntivirusUpdater";
			}
		}
	}
}

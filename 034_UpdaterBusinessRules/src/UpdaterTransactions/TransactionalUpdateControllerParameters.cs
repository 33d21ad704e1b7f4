/*
 * Bundle of the six collaborators a transactional update controller takes: configuration,
 * resources, transaction manager, smoke tester, guarded service factory and logger. Every property
 * has a private setter and is assigned only in the constructor, so the bundle cannot change after
 * it is built, and a controller can receive one argument instead of six.
 */
namespace Updater.BusinessRules.UpdaterTransactions
{
    using Enterprise.Common;
    using Enterprise.Common.Localizing;
    using Enterprise.Common.Logging;
    using Enterprise.Common.Threading;
    using Interfaces;

    public class TransactionalUpdateControllerParameters
    {
        public TransactionalUpdateControllerParameters(
            IConfigurationContainer configurationContainer,
            IResourceProvider resourceProvider,
            IUpdaterTransactionManager updaterTransactionManager,
            IBasesSmokeTester basesSmokeTester,
            IGuardedResource<IUpdaterService1Factory> guardedServiceFactory,
            IComponentLogger logger)
        {
            // All six arguments go to one null check before any property is assigned.
            AdvancedGuard.CheckValuesNotNull(
                configurationContainer, resourceProvider, updaterTransactionManager,
                basesSmokeTester, guardedServiceFactory, logger);

            this.ConfigurationContainer = configurationContainer;
            this.ResourceProvider = resourceProvider;
            this.UpdaterTransactionManager = updaterTransactionManager;
            this.BasesSmokeTester = basesSmokeTester;
            this.GuardedServiceFactory = guardedServiceFactory;
            this.Logger = logger;
        }



        public IConfigurationContainer ConfigurationContainer { get; private set; }

        public IResourceProvider ResourceProvider { get; private set; }

        public IUpdaterTransactionManager UpdaterTransactionManager { get; private set; }

        public IBasesSmokeTester BasesSmokeTester { get; private set; }

        /// <summary>
        /// The factory is held behind IGuardedResource, so access to it goes through that wrapper
        /// rather than through a direct reference.
        /// </summary>
        public IGuardedResource<IUpdaterService1Factory> GuardedServiceFactory { get; private set; }

        public IComponentLogger Logger { get; private set; }
    }
}

/*
 * Bundles the five dependencies the store storages share into one constructor argument: logger,
 * resource provider, object creator, Active Directory services and server context. Each is checked
 * for null up front. The setters are private, so code holding a shared instance cannot swap its
 * dependencies.
 */
using Enterprise.Common.Logging;
using Enterprise.Common.Localizing;
using Enterprise.Configuration;
using Enterprise.Common;
using ClusterAwareness.ActiveDirectoryServices;
using ClusterAwareness.Interfaces;

namespace Configuration.SecurityForExchange.ExchangeServer
{
    public class ExchangeStoragesSettingsStorageBaseParameters
    {
        #region Constructors

        public ExchangeStoragesSettingsStorageBaseParameters(
            IComponentLogger logger,
            IResourceProvider resourceProvider,
            IObjectCreator objectCreator,
            IActiveDirectoryServices activeDirectoryServices,
            IExchangeServerContext exchangeServerContext)
        {
            // A null argument is rejected here, before any property is assigned.
            AdvancedGuard.CheckValuesNotNull(new
            {
                Logger = logger,
                ResourceProvider = resourceProvider,
                ObjectCreator = objectCreator,
                ActiveDirectoryServices = activeDirectoryServices,
                ExchangeServerContext = exchangeServerContext
            });

            Logger = logger;
            ResourceProvider = resourceProvider;
            ObjectCreator = objectCreator;
            ActiveDirectoryServices = activeDirectoryServices;
            ExchangeServerContext = exchangeServerContext;
        }

        #endregion

        #region Properties

        public IComponentLogger Logger
        {
            get;
            private set;
        }
        public IResourceProvider ResourceProvider
        {
            get;
            private set;
        }
        public IObjectCreator ObjectCreator
        {
            get;
            private set;
        }
        public IActiveDirectoryServices ActiveDirectoryServices
        {
            get;
            private set;
        }
        public IExchangeServerContext ExchangeServerContext
        {
            get;
            private set;
        }

        #endregion
    }
}

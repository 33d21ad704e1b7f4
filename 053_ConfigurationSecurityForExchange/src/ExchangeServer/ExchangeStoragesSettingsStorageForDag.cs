/*
 * Lists the databases belonging to the current DAG. It queries Active Directory for public or
 * private database objects whose master server or availability group attribute equals the DAG's
 * directory path, skipping restore databases. Each result's display name is rooted at the DAG
 * name.
 */
using System.Collections.Generic;
using System.Linq;
using ClusterAwareness.ActiveDirectory;
using ClusterAwareness.Dag;
using Enterprise.Configuration.ClientHolder.Helpers;

namespace Configuration.SecurityForExchange.ExchangeServer
{
    internal class ExchangeStoragesSettingsStorageForDag : ExchangeStoragesSettingsStorageBase
    {
        private readonly IDagClusterWatcher _dagClusterWatcher;

        public ExchangeStoragesSettingsStorageForDag(
            ExchangeStoragesSettingsStorageBaseParameters parameters,
            IDagClusterWatcher dagClusterWatcher)
            : base(parameters)
        {
            _dagClusterWatcher = dagClusterWatcher;
        }

        protected override IEnumerable<IExchangeStore> GetStoreList()
        {
            // The DAG path is LDAP-escaped before substitution, so characters such as parentheses
            // in it cannot alter the filter.
            string exchangeStoreGroupFilterBetaString =
                string.Format(
                    @"(&((|(objectClass=msExchPublicMDB)(objectClass=msExchPrivateMDB))(!msExchRestore=TRUE)(msExchMasterServerOrAvailabilityGroup={0})))",
                    ActiveDirectoryHelper.EscapeLdapString(_dagClusterWatcher.ClusterInformation.ActiveDirectoryDagObjectPath));

            // The search covers the services partition. ToList runs the query now, so Load's later
            // enumeration does not search the directory again.
            return Parameters.ActiveDirectoryServices.FindAllObjects(exchangeStoreGroupFilterBetaString, ActiveDirectoryHelper.GetServicesPartitionPath())
                .Select(activeDirectoryObject => ExtractStoreFromActiveDirectoryObject(activeDirectoryObject, _dagClusterWatcher.ClusterInformation.Name)).ToList();
        }
    }
}

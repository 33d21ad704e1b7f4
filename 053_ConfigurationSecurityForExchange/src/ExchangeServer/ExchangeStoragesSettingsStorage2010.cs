/*
 * Forwards every ISubsetStorage member to one of two inner storages, the standalone one or the DAG
 * one. The choice is made again on each call, from whether the DAG cluster watcher currently
 * reports a cluster. As a result, a Load and a later Save can reach different storages if cluster
 * presence changes between them.
 */
using System;
using ClusterAwareness.Dag;
using Enterprise.Common;
using Enterprise.Configuration.Storage;

namespace Configuration.SecurityForExchange.ExchangeServer
{
    public class ExchangeStoragesSettingsStorage2010 : ISubsetStorage
    {
        private readonly IDagClusterWatcher _dagClusterWatcher;
        private readonly ISubsetStorage _subsetStorageForStandalone;
        private readonly ISubsetStorage _subsetStorageForDag;

        public ExchangeStoragesSettingsStorage2010(IDagClusterWatcher dagClusterWatcher,
                                                   ISubsetStorage subsetStorageForStandalone,
                                                   ISubsetStorage subsetStorageForDag)
        {
            // All three dependencies must be non-null; the guard reads them as the named
            // properties of an anonymous object.
            AdvancedGuard.CheckValuesNotNull(new
                                             {
                                                 DagClusterWatcher = dagClusterWatcher,
                                                 SubsetStorageForStandalone = subsetStorageForStandalone,
                                                 SubsetStorageForDag = subsetStorageForDag
                                             });

            _dagClusterWatcher = dagClusterWatcher;
            _subsetStorageForStandalone = subsetStorageForStandalone;
            _subsetStorageForDag = subsetStorageForDag;
        }

        public object Load()
        {
            return GetActiveSubsetStorage().Load();
        }

        public void Save(object settings)
        {
            GetActiveSubsetStorage().Save(settings);
        }

        public Type SettingsType
        {
            get
            {
                return GetActiveSubsetStorage().SettingsType;
            }
        }

        public bool CanProvideValue()
        {
            return GetActiveSubsetStorage().CanProvideValue();
        }

        /// <summary>
        /// No cluster present selects standalone, otherwise DAG. The result is not cached, so
        /// ClusterInformation is read on every member call.
        /// </summary>
        private ISubsetStorage GetActiveSubsetStorage()
        {
            return !_dagClusterWatcher.ClusterInformation.IsPresent
                       ? _subsetStorageForStandalone
                       : _subsetStorageForDag;
        }
    }
}

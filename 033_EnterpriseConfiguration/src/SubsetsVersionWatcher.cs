/*
 * Detects subset changes that the local event source did not report, and announces them as remote
 * updates. The serialized XML of each watched subset serves as its version. It is recorded at
 * construction, refreshed whenever the local source reports an update, and compared on each
 * periodic check against a fresh load from the configuration manager. A difference is logged,
 * stored and raised for just that subset type. Local updates overwrite the recorded value first,
 * so a change reported locally is not later raised again by polling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.Threading;
using Enterprise.Common.Threading.SynchronizedCollections;
using Enterprise.Configuration.Storage;

namespace Enterprise.Configuration
{
    [Concurrent]
    public class SubsetsVersionWatcher
    {
        private readonly SubsetsVersionWatcherParams _parameters;
        /// <summary>
        /// Maps each watched subset type to its last known serialized XML; it is written both by
        /// local update callbacks and by the periodic job.
        /// </summary>
        private readonly SynchronizedDictionary<Type, string> _subsetVersions = new SynchronizedDictionary<Type, string>();

        public SubsetsVersionWatcher(
            SubsetsVersionWatcherParams parameters,
            IEnumerable<Type> monitoredSubsets)
        {
            AdvancedGuard.CheckValuesNotNull(parameters);

            _parameters = parameters;
            // Baselines are recorded before the periodic job is started, so the first check
            // already has a value for every watched type.
            RegisterSharedSubsetsForWatching(monitoredSubsets);
            _parameters.DelayedJobExecuter.StartPeriodicJob(_parameters.SubsetVersionCheckPeriod, CheckSubsetVersions);
        }

        private void RegisterSharedSubsetsForWatching(IEnumerable<Type> monitoredSubsets)
        {
            foreach(var subsetType in monitoredSubsets)
            {
                // A per-iteration copy keeps each lambda bound to its own subset type.
                var capturedSubsetType = subsetType;
                var forUpdateOurSubsetVersion =
                    new Action<string>(
                        subsetVersion => _subsetVersions[capturedSubsetType] = subsetVersion);
                _parameters.LocalSubsetUpdatedEventSource.SubscribeToSubsetUpdatingEvent(
                    subsetType,
                    subset => forUpdateOurSubsetVersion(GetSubsetVersionBySubsetValue(subset)));

                // The initial version comes from loading through the configuration manager, the
                // same path the periodic check uses, so both sides serialize objects obtained the
                // same way.
                forUpdateOurSubsetVersion(GetSubsetVersion(subsetType));
            }
        }

        private string GetSubsetVersion(Type subsetType)
        {
            return GetSubsetVersionBySubsetValue(_parameters.ConfigurationManager.Load(subsetType));
        }

        private string GetSubsetVersionBySubsetValue(object subset)
        {
            return _parameters.XmlSubsetSerializerProvider.SerializeSubset(subset);
        }

        private void CheckSubsetVersions()
        {
            // The query is lazy, so each subset is loaded and serialized as the loop below walks
            // it. If the stored XML for a type differs from the freshly loaded one, the type and
            // new XML are yielded; equal strings yield nothing.
            var actualSubsetVersions =
                from subsetVersionPair in
                 _subsetVersions
                let subsetType = subsetVersionPair.Key
                let oldSubsetVersion = subsetVersionPair.Value
                let actualSubsetVersion = GetSubsetVersion(subsetType)
                where oldSubsetVersion != actualSubsetVersion
                select new { subsetType, actualSubsetVersion };

            foreach (var item in actualSubsetVersions)
            {
                _parameters.Logger.Write(EventSeverity.Information, "Found new version of subset " + item.subsetType);
                // Storing the new version before raising keeps the next check from reporting the
                // same change again.
                _subsetVersions[item.subsetType] = item.actualSubsetVersion;
                Type updatedSubsetType = item.subsetType;
                // The filter passed to the raiser selects only the changed type.
                _parameters.RemoteSubsetUpdatedEventRaiser.RaiseSubsetUpdatedEvent(subsetType => subsetType == updatedSubsetType);
            }
        }
    }
}

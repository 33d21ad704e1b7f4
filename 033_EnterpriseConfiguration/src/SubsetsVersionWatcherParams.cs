/*
 * Bundles what SubsetsVersionWatcher needs: the local event source it subscribes to, the raiser
 * for changes found by polling, the job executer that runs the periodic check, the serializer
 * provider that turns subsets into version strings, the logger, the configuration manager it loads
 * subsets from, and the polling interval.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.Threading;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Storage;
using Enterprise.Configuration.UpdateNotifications;
using JetBrains.Annotations;
using IoC;

namespace Enterprise.Configuration
{
    public class SubsetsVersionWatcherParams
    {
        [UsedImplicitly]
        public SubsetsVersionWatcherParams(
            ISubsetUpdatedEventSource localSubsetUpdatedEventSource,
            ISubsetUpdatedEventRaiser remoteSubsetUpdatedEventRaiser,
            IDelayedJobExecuter delayedJobExecuter,
            IXmlSubsetSerializerProvider xmlSubsetSerializerProvider,
            IComponentLogger logger,
            [Implicit] IConfigurationManager configurationManager,
            TimeSpan subsetVersionCheckPeriod)
        {
            // Every reference argument is checked. The period is a value type and is not validated
            // here, so a zero or negative interval reaches the job executer unchanged.
            AdvancedGuard.CheckValuesNotNull(localSubsetUpdatedEventSource, remoteSubsetUpdatedEventRaiser,
                delayedJobExecuter, xmlSubsetSerializerProvider,
                logger, configurationManager);
            LocalSubsetUpdatedEventSource = localSubsetUpdatedEventSource;
            RemoteSubsetUpdatedEventRaiser = remoteSubsetUpdatedEventRaiser;
            DelayedJobExecuter = delayedJobExecuter;
            XmlSubsetSerializerProvider = xmlSubsetSerializerProvider;
            Logger = logger;
            ConfigurationManager = configurationManager;
            SubsetVersionCheckPeriod = subsetVersionCheckPeriod;
        }

        /// <summary>
        /// Source of local updates; the watcher records their new versions instead of reporting
        /// them.
        /// </summary>
        public ISubsetUpdatedEventSource LocalSubsetUpdatedEventSource { get; private set; }
        /// <summary>
        /// Receives the changes found by polling.
        /// </summary>
        public ISubsetUpdatedEventRaiser RemoteSubsetUpdatedEventRaiser { get; private set; }
        public IDelayedJobExecuter DelayedJobExecuter { get; private set; }
        public IXmlSubsetSerializerProvider XmlSubsetSerializerProvider { get; private set; }
        public IComponentLogger Logger { get; private set; }
        public IConfigurationManager ConfigurationManager { get; private set; }
        /// <summary>
        /// Interval passed to StartPeriodicJob for comparing stored and freshly loaded versions.
        /// </summary>
        public TimeSpan SubsetVersionCheckPeriod { get; private set; }
    }
}

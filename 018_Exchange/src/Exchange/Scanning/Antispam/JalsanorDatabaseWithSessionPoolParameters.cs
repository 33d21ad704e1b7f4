/*
 * Bundles the logger, job executer, configuration sources and session limit that
 * KasDatabaseWithSessionPool reads. All six values are assigned once in the constructor and their
 * setters are private, so they cannot change afterwards.
 */
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.Threading;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.UpdateNotifications;

namespace Exchange.Scanning.Antispam
{
    /// <summary>
    /// Immutable bundle of dependencies for JalsanorDatabaseWithSessionPool.
    /// </summary>
    public sealed class KasDatabaseWithSessionPoolParameters
    {
        public KasDatabaseWithSessionPoolParameters(ISubsetUpdatedEventSource subsetUpdatedEventSource,
            ISubsetTypeManager subsetTypeManager,
            IConfigurationManager configurationManager,
            IComponentLogger logger,
            IJobExecuter jobExecuter,
            int maximumSessionCount)
        {
            // Only these four references go through the null guard; jobExecuter and
            // maximumSessionCount are stored as passed.
            AdvancedGuard.CheckValuesNotNull(subsetUpdatedEventSource, subsetTypeManager, configurationManager, logger);

            this.SubsetUpdatedEventSource = subsetUpdatedEventSource;
            this.SubsetTypeManager = subsetTypeManager;
            this.ConfigurationManager = configurationManager;
            this.Logger = logger;
            this.MaximumSessionCount = maximumSessionCount;
            this.JobExecuter = jobExecuter;
        }

        public ISubsetUpdatedEventSource SubsetUpdatedEventSource
        {
            get; 
            private set;
        }

        /// <summary>
        /// KasDatabaseWithSessionPool also casts this object to IValidator for its
        /// PersistenceManager, so the instance supplied must implement that interface too.
        /// </summary>
        public ISubsetTypeManager SubsetTypeManager
        {
            get; 
            private set;
        }

        public IConfigurationManager ConfigurationManager
        {
            get; 
            private set;
        }

        public IComponentLogger Logger
        {
            get; 
            private set;
        }

        public IJobExecuter JobExecuter
        {
            get; 
            private set;
        }

        /// <summary>
        /// Becomes the capacity argument of each ObjectsPool that KasDatabaseWithSessionPool
        /// creates, including the replacement pool built on every reset.
        /// </summary>
        public int MaximumSessionCount
        {
            get; 
            private set;
        }
    }
}

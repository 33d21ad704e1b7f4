/*
 * Holds every input used to construct an AntispamScanner: object store, engine, logger, timeout
 * executor, database and plugin paths, application id and version, and session pool parameters.
 * The constructor checks the reference arguments and assigns each one to a property. Because the
 * setters are private, the bundle cannot change after it is built. The same instance can be shared
 * by every scanner that a factory creates from it.
 */
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.Threading;
using Enterprise.ObjectStore;
using Exchange.Scanning.Antispam.Interfaces;

namespace Exchange.Scanning.Antispam
{
    public class AntispamScannerParameters
    {
        public AntispamScannerParameters(IObjectStore objectStore, IKasEngine kasEngine,
                                         IComponentLogger logger, ITimeoutingExecuter timeoutingExecuter,
                                         string databasePath, string pluginsPath,
                                         int applicationIdentifier, System.Version applicationVersion,
                                         KasDatabaseWithSessionPoolParameters kasDatabaseWithSessionPoolParameters)
        {
            // Runs before any property is assigned. applicationIdentifier and applicationVersion
            // are not in this check, so applicationVersion may arrive as null.
            AdvancedGuard.CheckValuesNotNull(objectStore, kasEngine, logger,
                                             timeoutingExecuter, databasePath,
                                             pluginsPath, kasDatabaseWithSessionPoolParameters);
            ObjectStore = objectStore;
            KasEngine = kasEngine;
            Logger = logger;
            TimeoutingExecuter = timeoutingExecuter;
            DatabasePath = databasePath;
            PluginsPath = pluginsPath;
            ApplicationIdentifier = applicationIdentifier;
            ApplicationVersion = applicationVersion;
            KasDatabaseWithSessionPoolParameters = kasDatabaseWithSessionPoolParameters;
        }

        /// <summary>
        /// Private setters, so these values are fixed once the constructor returns.
        /// </summary>
        public IObjectStore ObjectStore { get; private set; }
        public IKasEngine KasEngine { get; private set; }
        public IComponentLogger Logger { get; private set; }
        public ITimeoutingExecuter TimeoutingExecuter { get; private set; }
        public string DatabasePath { get; private set; }
        public string PluginsPath { get; private set; }
        public int ApplicationIdentifier { get; private set; }
        public System.Version ApplicationVersion { get; private set; }
        public KasDatabaseWithSessionPoolParameters KasDatabaseWithSessionPoolParameters { get; private set; }
    }
}

using System;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.Threading;

namespace ClusterAwareness.Dag
{
    /// <summary>
    /// Implementation of <see cref="IDagClusterWatcher"/>
    /// </summary>
    public class DagClusterWatcher : IDagClusterWatcher
    {
        /// <summary>
        /// The inner watcher's information is polled and mirrored here; only a change raises an
        /// event.
        /// </summary>
        private readonly IDagClusterWatcher _clusterWatcher;
        private readonly IDelayedJobExecuter _jobExecuter;
        private readonly TimeSpan _intervalBetweenRefreshes;
        private readonly IComponentLogger _logger;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="logger">The object responsible for writing information to the event log or event stream.</param>
        /// <param name="clusterWatcher">Instance that provides information about the cluster we are attached to.</param>
        /// <param name="jobExecuter">Responsible for periodically invoking a given scheduled function in .NET.</param>
        /// <param name="intervalBetweenRefreshes">The interval between the end of one and the beginning of the next refresh.</param>
        public DagClusterWatcher( IComponentLogger logger, IDagClusterWatcher clusterWatcher, IDelayedJobExecuter jobExecuter, TimeSpan intervalBetweenRefreshes )
        {
            AdvancedGuard.CheckValuesNotNull( new { clusterWatcher, jobExecuter, logger } );

            _clusterWatcher = clusterWatcher;
            _jobExecuter = jobExecuter;
            _intervalBetweenRefreshes = intervalBetweenRefreshes;
            _logger = logger;

            // Starting from NoDag means a machine with no DAG logs nothing and raises no event at
            // construction.
            ClusterInformation = DagClusterInformation.NoDag;
            // The first refresh runs in the constructor, so a DAG that is already present raises
            // DagClusterChanged before anyone can subscribe.
            RefreshClusterInformation();
        }

        /// <summary>
        /// Gets information about the DAG cluster we are attached to.
        /// </summary>
        public DagClusterInformation ClusterInformation
        {
            get;
            private set;
        }

        /// <summary>
        /// Raised when the DAG cluster information changes.
        /// </summary>
        public event DataEventHandler<DagClusterInformation> DagClusterChanged =
            Actions.DoNothing<object, DataEventArgs<DagClusterInformation>>;

        private void RefreshClusterInformation()
        {
            DagClusterInformation clusterInformation = _clusterWatcher.ClusterInformation;
            // This relies on the inner watcher never returning null; a null value throws here.
            if( !clusterInformation.Equals( ClusterInformation ) )
            {
                ClusterInformation = clusterInformation;
                LogDagStatus();
                // If logging or a handler throws, the next refresh is never scheduled and watching
                // stops.
                DagClusterChanged( this, new DataEventArgs<DagClusterInformation>( clusterInformation ) );
            }

            // The returned job is dropped, so refreshing cannot be cancelled and keeps going for
            // the life of the executer.
            _jobExecuter.AddDelayedJob( _intervalBetweenRefreshes, new Action( RefreshClusterInformation ) );
        }

        private void LogDagStatus()
        {
            _logger.Write( EventSeverity.Information, "Dag cluster infogmation:" + ClusterInformation );
        }
    }
}

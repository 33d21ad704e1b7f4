using System;
using ClusterAwareness.Interfaces;
using Enterprise.Common;
using Enterprise.Common.Threading;


namespace ClusterAwareness
{
    /// <summary>
    /// Provides information about the cluster the current machine is attached to.
    /// </summary>    
    public class ClusterWatcher : IClusterWatcher, IDisposable
	{
        private readonly IClusterNameGetter _clusterNameGetter;
        private readonly IDelayedJobExecuter _delayedJobExecuter;
        private readonly TimeSpan _pollingInterval;
        private ICancelableDelayedJob _scheduledClusterNamePolling;
        private volatile bool _disposed;

        #region Constructors

        /// <summary>
		/// Creates an instance of this class watching for events at the specified interval.
		/// </summary>
		/// <param name="clusterNameGetter">Something that knows how to retrieve the name of the local cluster.</param>
		/// <param name="delayedJobExecuter">The object that provides scheduled function executions.</param>
		/// <param name="pollingInterval">The interval at which to check for changes.</param>
        public ClusterWatcher( IClusterNameGetter clusterNameGetter, IDelayedJobExecuter delayedJobExecuter, TimeSpan pollingInterval )
		{
		    // The interval is not checked, so a zero or negative TimeSpan goes straight to the
		    // executer.
		    AdvancedGuard.CheckValuesNotNull( new { clusterNameGetter, delayedJobExecuter } );

            _clusterNameGetter = clusterNameGetter;
            _delayedJobExecuter = delayedJobExecuter;
            _pollingInterval = pollingInterval;

			// The name is read before the first poll is scheduled, so the first poll compares
			// against a real value and not against null.
			ClusterName = _clusterNameGetter.GetClusterName();
            ScheduleNextClusterNameCheck();
        }

		#endregion

		#region IClusterWatcher            

        /// <summary>
        /// Gets the name of the cluster, or <see langword="null" /> if the machine is not clustered.
        /// </summary>
        public string ClusterName
        {
            get;
            private set;
        }

        /// <summary>
        /// Raised when the name of the cluster changes.
        /// </summary>
        public event DataEventHandler<string> ClusterNameChanged = delegate { };

		#endregion

        #region IDisposable

        /// <summary>
        /// Sets the flag before cancelling, so a callback that is already running stops before it
        /// reschedules itself.
        /// </summary>
        public void Dispose()
        {
            _disposed = true;
            // Throws if the constructor failed before any job was scheduled.
            _scheduledClusterNamePolling.Cancel();
        }

        #endregion

		#region Event Handling

        /// <summary>
        /// Each run schedules the next one only after it finishes, so checks never overlap and the
        /// gap is the interval plus the time of the check.
        /// </summary>
        private void CheckClusterNameForModificationsAndRescheduleSelf()
        {
            if( _disposed )
            {
                return;
            }

            string clusterName = _clusterNameGetter.GetClusterName();
            // An ordinal comparison, so a change in letter case alone raises the event.
            if( ClusterName != clusterName )
            {
                ClusterName = clusterName;
                // The event is raised on the executer's thread. If a handler throws, no further
                // check is scheduled and polling stops.
                ClusterNameChanged( this, new DataEventArgs<string>( clusterName ) );
            }

            ScheduleNextClusterNameCheck();
        }

        private void ScheduleNextClusterNameCheck()
        {
            if( _disposed )
            {
                return;
            }

            // A null job would leave Dispose unable to cancel it, so it is treated as a contract
            // failure.
            _scheduledClusterNamePolling = Guard.GetNotNull(
                _delayedJobExecuter.AddDelayedJob( _pollingInterval, new Action( CheckClusterNameForModificationsAndRescheduleSelf ) ),
                () => new ContractViolationException( "_delayedJobExecuter.AddDelayedJob() returned null." ) );
        }

		#endregion
	}
}

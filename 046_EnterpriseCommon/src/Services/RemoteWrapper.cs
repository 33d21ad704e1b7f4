using System;

namespace Enterprise.Common.Services
{
	/// <summary>
	/// Client service to access remote service instance to.
	/// </summary>
	[Threading.Concurrent]
	public abstract class RemoteWrapper : IServiceWrapper
	{
		/// <summary>
		/// The maximal amount of tries to get a given service before giving up.
		/// </summary>
		protected const int MaxTries = 2;

		/// <summary>
		/// Default constructor.
		/// </summary>
		/// <param name="serviceManager">Remote service manager.</param>
		protected RemoteWrapper( IServiceInstanceManager serviceManager )
		{
			// Handlers are wired in the constructor, so a wrapper stays subscribed to the manager
			// for the manager's lifetime.
			AdvancedGuard.CheckValuesNotNull( new { serviceManager } );
			ServiceManager = serviceManager;

			// The lambdas read the event fields at raise time, so subscribers added after
			// construction still get notified.
			ServiceManager.ConnectionEstablished += () => RemoteTargetAcquired();
			ServiceManager.ConnectionLost += ( exception ) => RemotingErrorOccured( exception );
		}

        /// <summary>
		/// Is raised when exception occurs due to services access.
		/// </summary>
		public virtual event Action<Exception> RemotingErrorOccured = Actions.DoNothing;

		/// <summary>
		/// Is raised when a remote target is acquired.
		/// </summary>
		public virtual event Action RemoteTargetAcquired = Actions.DoNothing;

        public virtual void OnConnectionLost()
        {
            // Only the connection is invalidated; the next call has to reacquire it.
            InvalidateRemoteTarget();
        }

        public virtual void OnConnectionRestored()
        {}

		/// <summary>
		///	Invokes method on remote service.
		///	Handles <see cref="Remoting.RemoteCallHandlingStoppedException"/> and reeaquires target.
		/// </summary>
		/// <param name="invokeAction">fired on remote service instance.</param>
		/// <returns>Value returned by remote service.</returns>
		/// <exception cref="RemoteServiceAccessException">If connection cannot be established.</exception>
		public abstract object Invoke( Func<object, object> invokeAction );

		/// <summary>
		/// Tries to get the remote target if it is not already acquired.
		/// </summary>
		/// <exception cref="RemoteServiceAccessException">If remote target is unavailable.</exception>
		public void AquireRemoteTarget()
		{
			ServiceManager.EstablishConnection();
		}

		/// <summary>
		/// Removes remote target from wrapper, calls proxy releasing method and reeaquires target.
		/// </summary>
		protected void InvalidateRemoteTarget()
		{
			ServiceManager.InvalidateConnection();
		}

		/// <summary>
		///	Internal object instance manager.
		/// </summary>
		protected IServiceInstanceManager ServiceManager { get; private set; }
	}
}

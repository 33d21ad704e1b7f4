using System;
using System.ServiceProcess;

namespace Enterprise.Common
{
    /// <summary>
    /// Manages a service state (stopped running...)
    /// </summary>
    public class ServiceManager
    {
        /// <summary>
        /// The name of the service.
        /// </summary>
        private readonly string _serviceName;

        /// <summary>
        /// Creates a new object of type <see cref="ServiceManager"/>.
        /// </summary>
        /// <param name="serviceName">The name of the service.</param>
        public ServiceManager( string serviceName )
        {
            Guard.CheckNotEmpty( serviceName, "serviceName" );
            _serviceName = serviceName;
        }

        /// <summary>
        /// Runs an action that has impact on the service state.
        /// This method saves the service state, performs the action
        /// and restores the service state. If the service was stopped
        /// it's not running after the function exection and if was 
        /// running it's up again.
        /// </summary>
        /// <param name="action">The action to be executed.</param>
        public void Modify( Action action )
        {
            // The state is captured before the action so a service that was running is started
            // again even if the action throws.
            var state = GetState();
            try
            {
                action();
                // Stopping after the action means a service that was not running ends up stopped;
                // this step is skipped if the action throws.
                StopService();
            }
            finally
            {

                // Only Running is restored; a service captured mid-transition, such as
                // StartPending, is left stopped.
                if ( state == ServiceControllerStatus.Running )
                {
                    StartService();
                }
            }
        }

        /// <summary>
        /// Starts the service if it's not yet running.
        /// </summary>
        public void StartService()
        {
            TrySwitchServiceState( ServiceControllerStatus.Running, service => service.Start() );
        }

        /// <summary>
        /// Stops the service if it's not yet stopped.
        /// </summary>
        public void StopService()
        {
            TrySwitchServiceState( ServiceControllerStatus.Stopped, service => service.Stop() );
        }

        private ServiceControllerStatus GetState()
        {
            using ( ServiceController service = new ServiceController( _serviceName ) )
            {
                return service.Status;
            }
        }

        private void TrySwitchServiceState( ServiceControllerStatus targetState, Action<ServiceController> switchAction )
        {
            using ( ServiceController service = new ServiceController( _serviceName ) )
            {
                // A service already in the target state is left untouched, so repeated starts or
                // stops are harmless.
                if ( service.Status != targetState )
                {
                    switchAction( service );
                    // WaitForStatus throws a timeout exception if the target state is not reached
                    // within ten minutes.
                    service.WaitForStatus( targetState, TimeSpan.FromMinutes( 10 ) );
                }
            }
        }
    }
}

using System;
using Enterprise.Common.Remoting;

namespace Enterprise.Common.Services
{
	/// <summary>
	/// Provides remote proxy to remote service
	/// with local fallback solution.
	/// Service is accessed from fallback for pre-defined
	/// amount of time, when when exception occurs during
	/// invocation remote service object.
	/// </summary>
	[Threading.Concurrent]
	public class FallbackedRemoteWrapperBase : RemoteWrapper
	{
		/// <summary>
		/// Fallback service manager created for the
		/// fallback service given.
		/// </summary>
		private readonly LocalServiceManager _fallbackServiceManager;

		/// <summary>
		/// Time, when the connection to remote service was lost.
		/// </summary>
		private DateTime _connectionLostTime;

		/// <summary>
		/// Amount of time to wait until a connection attempt is made
		/// after the connection was lost.
		/// </summary>
		private readonly TimeSpan _reconnectAttemptLag;

		/// <summary>
		/// Provides current time base on UTC. The provider should deliver the time at the server
		/// or adjust to the server where this code is running, since it is possible that the server
		/// time and the local time do not match.
		/// </summary>
		private readonly ICurrentTimeProvider _timeProvider;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="serviceInstanceManager"><see cref="RemoteWrapper"></see></param>
		/// <param name="fallback">Service object to be fallback to</param>
		/// <param name="reconnectAttemptLag">Amount of time to wait until a connection attempt is made
		/// after the connection was lost. (>= 0)</param>
		/// <param name="timeProvider"><see cref="_timeProvider"/></param>
		public FallbackedRemoteWrapperBase( IServiceInstanceManager serviceInstanceManager, object fallback, TimeSpan reconnectAttemptLag, ICurrentTimeProvider timeProvider )
			: base( serviceInstanceManager )
		{
			AdvancedGuard.CheckValuesNotNull( new { fallback, timeProvider } );
			// A negative lag is rejected here, since a fallback period that has already run out
			// would return every call straight to the remote.
			RemoteProviderUtils.CheckReconnectAttemptLag( reconnectAttemptLag, "reconnectAttemptLag" );

			_fallbackServiceManager = new LocalServiceManager( fallback );
			_timeProvider = timeProvider;
			_reconnectAttemptLag = reconnectAttemptLag;
		}

		/// <inheritdoc />
		public override void OnConnectionLost()
		{
			// The fallback switch comes first so calls made while the base invalidates the
			// connection already go to the local service.
			SwitchToFallback();
			base.OnConnectionLost();
		}

		/// <inheritdoc />
		public override void OnConnectionRestored()
		{
			SwitchToRemote();
            base.OnConnectionRestored();
		}

		/// <inheritdoc />
		public override object Invoke( Func<object, object> invokeAction )
		{
			AdvancedGuard.CheckValuesNotNull( new { invokeAction } );
			// With MaxTries 2, a call tries the remote twice before running on the fallback: 2
			// goes to 1 and then 0, and 0 triggers fallback.
			return RecursiveInvoke( invokeAction, MaxTries );
		}

		private static bool ShouldSwitchToFallback( int triesLeft )
		{
			Guard.CheckTrue<Exception>( triesLeft >= 0, () => new Exception( "triesLeft is less than zero" ) );
			return triesLeft == 0;
		}

		/// <summary>
		/// Updates timer which marks time when connection to service was lost,
		/// using the <see cref="_timeProvider"/>.
		/// </summary>
		private void UpdateConnectionLostTimer()
		{
			_connectionLostTime = _timeProvider.GetCurrentUtcTime();
		}

		private IServiceInstanceManager GetCurrentServiceManager()
		{
			// After the lag runs out, the next call probes the remote again instead of staying on
			// the fallback.
			SwitchToRemoteIfTimeoutElapsed();

			switch ( _state )
			{
				case State.Fallback:
					return _fallbackServiceManager;
				case State.Remote:
					return ServiceManager;
				default:
					throw new InvalidEnumValueException( _state );
			}
		}

		/// <summary>
		/// Switches Fallback to Remote in case service
		/// unavailability timeout was elapsed.
		/// </summary>
		private void SwitchToRemoteIfTimeoutElapsed()
		{
			if ( _state == State.Fallback && IsFallbackPeriodElapsed() )
			{
				SwitchToRemote();
			}
		}

		/// <summary>
		/// Determines if reconnect attempt lag is expired.
		/// </summary>
		/// <returns>True if reconnect attempt lag is expired, otherwise false.</returns>
		private bool IsFallbackPeriodElapsed()
		{
			// With a 30-second lag and a loss at 12:00:00 UTC, calls go to the fallback until
			// after 12:00:30; exactly 30 seconds still counts as fallback.
			return _timeProvider.GetCurrentUtcTime() - _connectionLostTime > _reconnectAttemptLag;
		}

		/// <summary>
		/// Switches invocation to remote service.
		/// </summary>
		private void SwitchToRemote()
		{
			_state = State.Remote;
		}

		/// <summary>
		/// Switches invocation to fallback and
		/// marks unavailability of remote service.
		/// </summary>
		private void SwitchToFallback()
		{
			UpdateConnectionLostTimer();
			_state = State.Fallback;
		}


		/// <summary>
		/// Recursively performs invocation on service object.
		/// Fallback to local service object if maximum tries is reached.
		/// </summary>
		/// <param name="invokeAction">Method to invoke</param>
		/// <param name="triesLeft">maximum tries allowed</param>
		/// <returns>Result of invocation on remote or local service object.</returns>
		private object RecursiveInvoke( Func<object, object> invokeAction, int triesLeft )
		{
			--triesLeft;

			try
			{
				return GetCurrentServiceManager().Invoke( invokeAction );
			}
			catch ( RemoteCallHandlingStoppedException )
			{
				// A stopped remote handler gives up straight away with no retry and starts a
				// fallback period.
				return FallbackedInvoke( invokeAction );
			}
			catch ( RemoteServiceAccessException )
			{
				// Each access failure restarts the fallback timer, so the lag is measured from the
				// latest failure.
				UpdateConnectionLostTimer();
				return RecursiveInvokeCore( invokeAction, triesLeft );
			}
		}

		private object RecursiveInvokeCore( Func<object, object> invokeAction, int triesLeft )
		{
			if ( ShouldSwitchToFallback( triesLeft ) )
			{
				return FallbackedInvoke( invokeAction );
			}
			else
			{
				return RecursiveInvoke( invokeAction, triesLeft );
			}
		}

		/// <summary>
		/// Performs invocation on fallback object.
		/// Marks service outage.
		/// </summary>
		/// <param name="invocation">Method to invoke</param>
		/// <returns>Result of invokation on fallback object.</returns>
		private object FallbackedInvoke( Func<object, object> invocation )
		{
			SwitchToFallback();
			return _fallbackServiceManager.Invoke( invocation );
		}

		private enum State { Fallback, Remote }
		private State _state = State.Remote;
	}
}

/*
 * Writes the text of an exception carried in event data to a component logger, at a severity fixed
 * when the instance is built.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Logging;

namespace Enterprise.Logging
{
	public class ThreadExceptionLogger
	{
		private readonly IComponentLogger _logger;
		private readonly EventSeverity _eventSeverity;

		public ThreadExceptionLogger( IComponentLogger logger, EventSeverity eventSeverity )
		{
			_logger = logger.GetNotNull( "logger" );
			_eventSeverity = eventSeverity;
		}

		/// <summary>
		/// Has the (sender, args) shape of an event handler, so it can be subscribed directly;
		/// sender is not used.
		/// </summary>
		public void LogThreadException( object sender, DataEventArgs< Exception > args )
		{
			AdvancedGuard.CheckValuesNotNull( new { args } );

			// A null exception is rejected here with ArgumentException before ToString is reached.
			Guard.CheckTrue< ArgumentException >( args.Data != null,
				() => new ArgumentException( "args.Data must be specified" ) );

			// Exception.ToString includes the type, message, stack trace and inner exceptions, so
			// the whole chain is logged.
			_logger.Write( _eventSeverity, args.Data.ToString() );
		}
	}
}

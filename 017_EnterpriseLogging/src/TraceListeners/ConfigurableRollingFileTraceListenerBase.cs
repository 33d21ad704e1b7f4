/*
 * Wraps an inner file trace listener that can be replaced at runtime. Setting Configuration
 * disposes the current inner listener and asks the subclass to build a new one from the settings.
 * Write, trace, reconfiguration and dispose all take the same lock, so a swap never overlaps a
 * write. The ILogWriter methods wrap plain text in a LogEntry and run it through the text
 * formatter before forwarding. Configuration must be set before any write, because the inner
 * listener starts as null.
 */
using System.Diagnostics;
using Enterprise.Common;
using Enterprise.Configuration.Subsets.Logging;
using Enterprise.Logging.Configuration;
using Enterprise.Notifications.Notifiers;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;

namespace Enterprise.Logging.TraceListeners
{
	public abstract class ConfigurableRollingFileTraceListenerBase : TraceListener, ILogWriter
	{
		private ILoggerSettings _configuration;
		private TraceListener _textFileTraceListener;
		/// <summary>
		/// Guards _textFileTraceListener across reconfiguration, writes and disposal.
		/// </summary>
		private readonly object _lock = new object();

		protected LoggerConfiguration StaticConfiguration { get; private set; }
		protected ILogFormatter TextLogFormatter { get; private set; }
		protected object LogHeader { get; private set; }
		protected ICurrentTimeProvider CurrentTimeProvider { get; private set; }
		protected IPathInfoProvider PathInfoProvider { get; private set; }

		protected ConfigurableRollingFileTraceListenerBase( LoggerConfiguration staticConfiguration,
			ILogFormatter textLogFormatter, object logHeader, ICurrentTimeProvider currentTimeProvider,
			IPathInfoProvider pathInfoProvider )
		{
			AdvancedGuard.CheckValuesNotNull( new
			{
				staticConfiguration,
				textLogFormatter,
				logHeader,
				currentTimeProvider,
				pathInfoProvider
			} );

			StaticConfiguration = staticConfiguration;
			TextLogFormatter = textLogFormatter;
			LogHeader = logHeader;
			CurrentTimeProvider = currentTimeProvider;
			PathInfoProvider = pathInfoProvider;
		}

		protected abstract TraceListener ConstructTraceListener( ILoggerSettings value );

		public ILoggerSettings Configuration
		{
			get
			{
				return _configuration;
			}

			set
			{
				AdvancedGuard.CheckValuesNotNull( new { value } );

				_configuration = value;

				lock ( _lock )
				{
					if ( _textFileTraceListener != null )
					{
						// The old listener is disposed before its replacement is built, so its
						// file is released first.
						_textFileTraceListener.Dispose();
					}

					_textFileTraceListener = ConstructTraceListener( value );
				}
			}
		}

		public override void TraceData( TraceEventCache eventCache, string source, TraceEventType eventType,
			int id, object data )
		{
			lock ( _lock )
			{
				_textFileTraceListener.TraceData( eventCache, source, eventType, id, data );
			}
		}

		public override void Write( string message )
		{
			lock ( _lock )
			{
				_textFileTraceListener.Write( message );
			}
		}

		public override void WriteLine( string message )
		{
			lock ( _lock )
			{
				_textFileTraceListener.WriteLine( message );
			}
		}

		/// <summary>
		/// Callers going through ILogWriter get text passed through TextLogFormatter, while the
		/// public Write and WriteLine overrides pass the message unformatted.
		/// </summary>
		void ILogWriter.Write( string message )
		{
			lock ( _lock )
			{
				_textFileTraceListener.Write( TextLogFormatter.Format( new LogEntry { Message = message } ) );
			}
		}

		void ILogWriter.WriteLine( string message )
		{
			lock ( _lock )
			{
				_textFileTraceListener.WriteLine( TextLogFormatter.Format( new LogEntry { Message = message } ) );
			}
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				lock ( _lock )
				{
					if ( _textFileTraceListener != null )
					{
						_textFileTraceListener.Dispose();
						// Clearing the field after disposal stops a second Dispose from disposing
						// the inner listener again.
						_textFileTraceListener = null;
					}
				}
			}

			base.Dispose( disposing );
		}
	}
}

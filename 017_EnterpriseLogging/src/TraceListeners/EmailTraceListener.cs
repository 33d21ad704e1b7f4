/*
 * Sends each traced object as an email to the addresses in ToRecipients. When the data is a
 * LogEntry, the optional formatters produce the subject and body; otherwise both come from
 * ToString. Sending is started asynchronously and ended in the completion callback. Only the
 * single-object TraceData overload works; Write and WriteLine throw NotSupportedException.
 * Exceptions raised while filtering, building or starting the send are written to the component
 * logger instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Common.Logging;
using Enterprise.Common.Mailing;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;

namespace Enterprise.Logging.TraceListeners
{
	public sealed class EmailTraceListener : TraceListener
	{
		private StringWriter _writer;
		private readonly IEmailSender _emailSender;
		private readonly IComponentLogger _logger;
		private readonly ILogFormatter _subjectFormatter;
		private readonly ILogFormatter _bodyFormatter;
		private IEnumerable< string > _toRecipients;

		public EmailTraceListener( IEmailSender emailSender, IComponentLogger logger,
			ILogFormatter subjectFormatter, ILogFormatter bodyFormatter )
		{
			// Both formatters may be null; GetFormattedText then falls back to ToString.
			AdvancedGuard.CheckValuesNotNull( new { emailSender, logger } );

			_emailSender = emailSender;
			_logger = logger;
			_subjectFormatter = subjectFormatter;
			_bodyFormatter = bodyFormatter;
		}

		public EmailTraceListener( IEmailSender emailSender, IComponentLogger logger )
			: this( emailSender, logger, null, null )
		{
		}

		public IEnumerable< string > ToRecipients
		{
			get
			{
				return _toRecipients;
			}

			set
			{
				Guard.CheckNotNull( value, "ToRecipients" );
				// Stores a read-only copy, so later changes to the caller's collection are not
				// seen.
				_toRecipients = new List< string >( value ).AsReadOnly();
			}
		}

		public override void Write( string message )
		{
			throw new NotSupportedException();
		}

		public override void WriteLine( string message )
		{
			throw new NotSupportedException();
		}

		public override void TraceData( TraceEventCache eventCache, string source, TraceEventType eventType,
			int id, object data )
		{
			try
			{
				// A null Filter lets every entry through.
				if ( Filter != null )
				{
					if ( !Filter.ShouldTrace( eventCache, source, eventType, id, null, null, data, null ) )
					{
						return;
					}
				}

				TryCreateWriter();
				// The body is built in a fresh StringWriter for each entry; WriteLine appends a
				// line terminator after the formatted text.
				_writer.WriteLine( GetFormattedText( _bodyFormatter, data ) );

				var message = new EmailMessage();
				message.ToRecipients.AddRange( ToRecipients );
				message.Subject = GetFormattedText( _subjectFormatter, data );
				message.Body = _writer.GetStringBuilder().ToString();

				// The writer is disposed and cleared before sending, so the next entry starts with
				// an empty body buffer.
				_writer.Dispose();
				_writer = null;
				// The callback only ends the send; exceptions raised inside it fall outside the
				// surrounding catch.
				_emailSender.BeginSendMessage( message, asyncResult => _emailSender.EndSendMessage( asyncResult ), null );
			}
			catch ( Exception x )
			{
				// Failures are logged and swallowed, so TraceData itself does not throw.
				_logger.Write( EventSeverity.Error, x.ToString() );
			}
		}

		public override void Flush()
		{
			if ( _writer != null )
			{
				_writer.Flush();
			}
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
			if ( disposing && _writer != null )
			{
				_writer.Dispose();
			}
		}

		private void TryCreateWriter()
		{
			if ( _writer == null )
			{
				_writer = new StringWriter();
			}
		}

		/// <summary>
		/// A formatter is used only when it is present and the data is a LogEntry; in every other
		/// case the object's ToString is used.
		/// </summary>
		private static string GetFormattedText( ILogFormatter formatter, object data )
		{
			var logEntry = data as LogEntry;
			if ( logEntry != null && formatter != null )
			{
				return formatter.Format( logEntry );
			}

			return data.ToString();
		}
	}
}

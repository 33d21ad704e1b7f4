/*
 * Writes trace output to files handed out by an IFileRoller, wrapping the current file writer in
 * an Enterprise Library FlatFileTraceListener. Construction creates the log directory, subscribes
 * to AfterRoll, and forces a roll to open a file. It then optionally archives and cleans up old
 * files in the FileList and finally builds the wrapped listener. Before every write, TryRoll asks
 * the roller for the current writer and points the wrapped listener at it. AfterRoll keeps the
 * file list current and writes the header into each new file. When no file could ever be opened,
 * writes are silently skipped.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Threading;
using Enterprise.Logging.Configuration;
using Enterprise.Logging.Roll;

using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;
using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;
using Enterprise.Common.LogSubsystem.ExtensionsToEnterpriseLibraries;

namespace Enterprise.Logging.TraceListeners
{
	public class RollingFileTraceListenerBase : TraceListener
	{
		private readonly ILogFormatter _formatter;
		private readonly object _header;
		private readonly IFileRoller _roller;
		private readonly bool _autoflush;
		private readonly FileList _fileList;
		private readonly IJobExecuter _jobExecuter;
		private FlatFileTraceListener _wrapped;
	
		public RollingFileTraceListenerBase( RollingLoggerConfiguration configuration, object header,
			ILogFormatter formatter, IJobExecuter jobExecuter, IFileRoller roller )
		{
			// jobExecuter and header are not checked; a null header simply means no header line is
			// written.
			AdvancedGuard.CheckValuesNotNull( new { configuration, roller, formatter } );

			// The path is created with environment variables expanded, as the file list uses it.
			Directory.CreateDirectory( EnvironmentHelper.ReplaceEnvironmentVariables( configuration.LogPath ) );
			_jobExecuter = jobExecuter;
			_roller = roller;
			_autoflush = configuration.Autoflush;
			_header = header;
			_formatter = formatter;
			_fileList = new FileList( configuration.MatchPattern,
				EnvironmentHelper.ReplaceEnvironmentVariables( configuration.LogPath ) );
			
			// Subscribing before Update means the first file opened by that call gets the header
			// and updates the file list.
			_roller.AfterRoll += AfterRollHandler;
			
			_roller.Update();

			// Archiving and cleanup run after the roll, by which time AfterRollHandler has removed
			// the newly opened file from the list they work on.
			if ( configuration.ArchiveEnabled )
			{
				new FileArchiver( _fileList, _jobExecuter ).Update();
			}

			new FileCleanuper( _fileList )
			{
				FileCountLimit = configuration.TotalFileCountLimit,
				FileSizeLimitInMb = configuration.TotalFileSizeLimitInMb
			}.Update();

			// The wrapped listener is built only if the roll produced a writer.
			TryCreateWrapped();
		}

		public override void TraceData( TraceEventCache eventCache, string source, TraceEventType eventType,
			int id, object data )
		{
			TryRoll();
			DoIfHasWrapped( () =>
			{
				_wrapped.TraceData( eventCache, source, eventType, id, data );
				FlushIfRequired( _wrapped );
			} );
		}

		public override void Write( string message )
		{
			TryRoll();
			DoIfHasWrapped( () =>
			{
				_wrapped.Write( message );
				FlushIfRequired( _wrapped );
			} );
		}

		public override void WriteLine( string message )
		{
			TryRoll();
			DoIfHasWrapped( () =>
			{
				_wrapped.WriteLine( message );
				FlushIfRequired( _wrapped );
			} );
		}

		public override void Flush()
		{
			DoIfHasWrapped( () => FlushIfRequired( _wrapped ) );
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );

			if ( disposing && _wrapped != null )
			{
				_wrapped.Dispose();
			}
		}

		private void TryCreateWrapped()
		{
			if ( _wrapped != null )
			{
				return;
			}

			StreamWriter currWriter = _roller.Writer;

			if ( currWriter != null )
			{
				// Created once; later rolls only swap its Writer in TryRoll.
				_wrapped = new FlatFileTraceListener( currWriter ) { Formatter = _formatter };
			}
		}

		private void AfterRollHandler( object sender, AfterRollEventArgs e )
		{
			// The new file is taken out of the list so it is not handled as an old file.
			FileDescriptor descriptor = _fileList.FirstOrDefault( desc => desc.FileFullName == e.NewFileFullName );
			if ( descriptor != null )
			{
				_fileList.Remove( descriptor );
			}

			// The previous file is added only once; the Any check prevents duplicate descriptors.
			if ( e.PreviousFileFullName != null && !_fileList.Any( desc => desc.FileFullName.Equals( e.PreviousFileFullName ) ) )
			{
				_fileList.Add( new FileDescriptor( e.PreviousFileFullName ) );
			}

			// The header goes to the new writer and is flushed when autoflush is on.
			WriteHeader( e.TextWriter );
		}

		private void WriteHeader( TextWriter writer )
		{
			if ( _header != null )
			{
				writer.WriteLine( _header );
				FlushIfRequired( writer );
			}
		}

		private void TryRoll()
		{
			StreamWriter writer = _roller.RollIfNecessary();
			TryCreateWrapped();
			// After a roll, reassigning Writer moves the wrapped listener onto the roller's
			// current file; TryCreateWrapped first covers the case where no file could be opened
			// at construction.
			DoIfHasWrapped( () => ( (TextWriterTraceListener) _wrapped ).Writer = writer );
		}
		
		private void FlushIfRequired( TextWriter writer )
		{
			if ( _autoflush )
			{
				writer.Flush();
			}
		}

		private void FlushIfRequired( TraceListener listener )
		{
			if ( _autoflush )
			{
				listener.Flush();
			}
		}

		/// <summary>
		/// Every write goes through this check, so with no file open the call is dropped without
		/// error.
		/// </summary>
		private void DoIfHasWrapped( Action action )
		{
			if ( _wrapped == null )
			{
				return;
			}

			action();
		}
	}
}

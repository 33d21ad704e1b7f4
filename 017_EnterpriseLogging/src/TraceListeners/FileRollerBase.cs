/*
 * Owns the current log file writer and decides when to replace it. RollIfNecessary opens a first
 * file when none is open; otherwise it rolls when the byte tally passes the size limit or the
 * subclass reports that the roll time has come. PerformRoll opens a new file through
 * FileRollerHelpers.TryOpen and closes the old writer only if that open succeeded. It then
 * recomputes NextRollTime and raises AfterRoll with the new writer and both file names. Subclasses
 * decide whether rolling is enabled, when the next roll falls, and how to check the time.
 */
using System;
using System.IO;
using System.Text;
using Enterprise.Common;
using Enterprise.Logging.Roll;
using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;

namespace Enterprise.Logging.TraceListeners
{
	public abstract class FileRollerBase : IFileRoller
	{
		private readonly string _absolutePath;
		private readonly Encoding _encoding;
		private readonly FileRollerConfigurationBase _configuration;

		protected FileRollerBase( FileRollerConfigurationBase configuration,
			ICurrentTimeProvider currentTimeProvider, IPathInfoProvider pathInfoProvider )
		{
			AdvancedGuard.CheckValuesNotNull( new { currentTimeProvider, pathInfoProvider, configuration } );

			// The true argument makes the encoding emit a UTF-8 byte order mark.
			_encoding = new UTF8Encoding( true );
			_configuration = configuration;
			CurrentTimeProvider = currentTimeProvider;
			PathInfoProvider = pathInfoProvider;
			// Environment variables in the configured path are expanded once, here.
			_absolutePath = EnvironmentHelper.ReplaceEnvironmentVariables( configuration.LogPath );
		}

		public virtual event EventHandler< AfterRollEventArgs > AfterRoll;
		
		public StreamWriter Writer
		{
			get
			{
				return TallyKeepingFileStreamWriter;
			}
		}

		/// <summary>
		/// On the first call no writer exists, so the first step does nothing, and NextRollTime is
		/// set by OnAfterRoll once the file is open; PerformRoll then always attempts to open a new
		/// file.
		/// </summary>
		public void Update()
		{
			UpdateRollingInformation();
			PerformRoll( CurrentTimeProvider.GetCurrentLocalTime() );
		}

		public StreamWriter RollIfNecessary()
		{
			DateTime currentTime = CurrentTimeProvider.GetCurrentLocalTime();

			if ( TallyKeepingFileStreamWriter == null )
			{
				// The first call opens a file whatever IsRollEnabled returns.
				PerformRoll( currentTime );
				return TallyKeepingFileStreamWriter;
			}

			if ( !IsRollEnabled() )
			{
				return TallyKeepingFileStreamWriter;
			}

			// Size is checked first: with a 1024 KB limit, a tally of 1048577 bytes triggers a
			// roll, while 1048576 does not.
			if ( CheckIsSizeRollNecessary() || CheckIsTimeRollNecessary( currentTime ) )
			{
				PerformRoll( currentTime );
			}

			return TallyKeepingFileStreamWriter;
		}

		protected RollingFlatFileTraceListener.TallyKeepingFileStreamWriter TallyKeepingFileStreamWriter { get; private set; }
		protected DateTime NextRollTime { get; private set; }
		protected IPathInfoProvider PathInfoProvider { get; private set; }
		protected ICurrentTimeProvider CurrentTimeProvider { get; private set; }

		protected abstract bool IsRollEnabled();
		protected abstract DateTime CalculateNextRollDate();
		protected abstract bool CheckIsTimeRollNecessary( DateTime timestamp );

		/// <summary>
		/// The cast assumes the tally writer sits on a FileStream.
		/// </summary>
		protected FileStream GetCurrentFile()
		{
			if ( TallyKeepingFileStreamWriter == null )
			{
				return null;
			}

			return (FileStream) TallyKeepingFileStreamWriter.BaseStream;
		}

		private void OnAfterRoll( AfterRollEventArgs args )
		{
			// NextRollTime is refreshed before subscribers run, so handlers already see the new
			// value.
			UpdateRollingInformation();

			// Copying the delegate to a local keeps the null check and the call on the same
			// handler list.
			var handler = AfterRoll;

			if ( handler != null )
			{
				handler( this, args );
			}
		}

		private void PerformRoll( DateTime timestamp )
		{
			// The old name is read before the writer is replaced; it stays null on the first roll.
			string oldFileName = GetCurrentFile() == null ? null : GetCurrentFile().Name;
			RollingFlatFileTraceListener.TallyKeepingFileStreamWriter oldFileWriter = TallyKeepingFileStreamWriter;
			TallyKeepingFileStreamWriter = FileRollerHelpers.TryOpen( _absolutePath,
				_configuration.NamingPattern, _configuration.LogExtension, timestamp, _encoding );

			if ( TallyKeepingFileStreamWriter == null )
			{
				//	We can't perform the roll, because we couldn't open a file.

				TallyKeepingFileStreamWriter = oldFileWriter;

				return;
			}

			// The old file is closed only after the new one has opened, so a failed open leaves
			// logging on the old file.
			if ( oldFileWriter != null )
			{
				oldFileWriter.Close();
			}

			OnAfterRoll( new AfterRollEventArgs( TallyKeepingFileStreamWriter, GetCurrentFile().Name, oldFileName ) );
		}

		private void UpdateRollingInformation()
		{
			// Without an open file, NextRollTime is left unchanged.
			if ( TallyKeepingFileStreamWriter == null )
			{
				return;
			}

			NextRollTime = CalculateNextRollDate();
		}

		private bool CheckIsSizeRollNecessary()
		{
			// Callable only once a writer exists; RollIfNecessary returns early before reaching
			// here when none does.
			Guard.CheckInvariant( TallyKeepingFileStreamWriter != null, "TallyKeepingFileStreamWriter != null" );

			// A limit of zero or less turns size rolling off; the tally counts bytes, hence the
			// multiplication by 1024.
			return _configuration.FileSizeLimitInKb > 0
				&& TallyKeepingFileStreamWriter.Tally > _configuration.FileSizeLimitInKb * 1024;
		}
	}
}

/*
 * Supplies the concrete file listener for the configurable rolling base. Each time the base
 * receives new settings, it builds an IntervalRollingFileTraceListener from two sources. Path,
 * naming and match patterns, extension, archiving, autoflush and file count come from the fixed
 * static configuration. The per-file size limit, total size limit and roll interval come from the
 * changeable settings.
 */
using System.Diagnostics;
using Enterprise.Common;
using Enterprise.Common.Utilities;
using Enterprise.Configuration.Subsets.Logging;
using Enterprise.Logging.Configuration;
using Enterprise.Logging.Roll;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;
using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;
using Enterprise.Common.Threading;

namespace Enterprise.Logging.TraceListeners
{
	[ Concurrent ]
	public class ConfigurableIntervalRollingFileTraceListener : ConfigurableRollingFileTraceListenerBase
	{
		public ConfigurableIntervalRollingFileTraceListener( LoggerConfiguration staticConfiguration,
			ILogFormatter textLogFormatter, object logHeader, ICurrentTimeProvider currentTimeProvider, IPathInfoProvider pathInfoProvider )
			: base( staticConfiguration, textLogFormatter, logHeader, currentTimeProvider, pathInfoProvider )
		{
		}

		/// <summary>
		/// The base calls this under its lock whenever Configuration is set, after disposing the
		/// previous listener.
		/// </summary>
		protected override TraceListener ConstructTraceListener( ILoggerSettings value )
		{
			// The size limit is converted from megabytes to kilobytes, so 5 MB becomes 5120 KB;
			// the roll condition is mapped onto the matching RollInterval value.
			return new IntervalRollingFileTraceListener( new IntervalFileRollingLoggerConfiguration
			{
				Autoflush = StaticConfiguration.Autoflush,
				ArchiveEnabled = StaticConfiguration.ArchiveEnabled,
				FileSizeLimitInKb = value.FileSizeLimitInMb * 1024,
				LogExtension = StaticConfiguration.LogExtension,
				LogPath = StaticConfiguration.LogPath,
				MatchPattern = StaticConfiguration.MatchPattern,
				NamingPattern = StaticConfiguration.NamingPattern,
				RollInterval = EnumMapper.ReverseMap< RollCondition, RollInterval >( value.RollCondition ),
				TotalFileCountLimit = StaticConfiguration.FileCountLimit,
				TotalFileSizeLimitInMb = value.TotalFileSizeLimitInMb
			}, LogHeader, TextLogFormatter, CurrentTimeProvider, PathInfoProvider );
		}
	}
}

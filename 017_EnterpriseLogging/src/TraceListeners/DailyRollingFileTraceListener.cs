/*
 * Assembles a rolling file listener that starts a new file each local day. The base receives a
 * rolling configuration derived from the given settings and a DailyFileRoller built from the same
 * settings. It also receives an ExceptionHandlingJobExecuter over a ThreadPooledJobExecuteQueue
 * with a BackgroundTaskJobExceptionHandlingStrategy. The header and formatter pass through
 * unchanged.
 */
using Enterprise.Common;
using Enterprise.Logging.Configuration;
using Enterprise.Common.Threading;
using Enterprise.Logging.Roll;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;

namespace Enterprise.Logging.TraceListeners
{
	public sealed class DailyRollingFileTraceListener : RollingFileTraceListenerBase
	{
		public DailyRollingFileTraceListener( FileRollingLoggerConfigurationBase configuration, object header,
			ILogFormatter formatter, ICurrentTimeProvider currentTimeProvider, IPathInfoProvider pathInfoProvider )
			: base( FileRollerHelpers.MakeRollingLoggerConfiguration( configuration ), header, formatter,
				new ExceptionHandlingJobExecuter( new ThreadPooledJobExecuteQueue(),
					new BackgroundTaskJobExceptionHandlingStrategy() ), new DailyFileRoller( FileRollerHelpers.MakeFileRollerConfiguration< FileRollerConfigurationBase >( configuration ),
						currentTimeProvider, pathInfoProvider ) )
		{
		}
	}
}

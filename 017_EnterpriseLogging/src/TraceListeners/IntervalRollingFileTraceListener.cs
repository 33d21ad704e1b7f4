using Enterprise.Common;
using Enterprise.Common.Threading;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;

namespace Enterprise.Logging.TraceListeners {
	/// <summary>
	/// A <see cref="RollingFileTraceListenerBase"/> with specified <see cref="IntervalFileRoller"/>
	/// </summary>
	public sealed class IntervalRollingFileTraceListener : RollingFileTraceListenerBase {
		/// <summary>
		/// Creates a new instance of <see cref="IntervalRollingFileTraceListener"/>
		/// </summary>
		/// <param name="configuration">The configuration.</param>
		/// <param name="header">The header to be printed at each log file.</param>
		/// <param name="formatter">The log formatter.</param>
		/// <param name="currentTimeProvider">The current time provider.</param>
		/// <param name="pathInfoProvider">The path info provider.</param>
		public IntervalRollingFileTraceListener(IntervalFileRollingLoggerConfiguration configuration, object header, ILogFormatter formatter, ICurrentTimeProvider currentTimeProvider, IPathInfoProvider pathInfoProvider)
			: base(configuration.MakeRollingLoggerConfiguration(), header, formatter, 
			// default job executer
			new ExceptionHandlingJobExecuter(new ThreadPooledJobExecuteQueue(), new BackgroundTaskJobExceptionHandlingStrategy()), 
			// default IntervalFileRoller implementation
			new IntervalFileRoller(configuration.MakeFileRollerConfiguration(), currentTimeProvider, pathInfoProvider)) {}

        /// <summary>
        /// Creates a new instance of <see cref="IntervalRollingFileTraceListener"/>
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        /// <param name="header">The header to be printed at each log file.</param>
        /// <param name="formatter">The log formatter.</param>
        /// <param name="jobExecuter">The job executer</param>
        /// <param name="roller">The file roller</param>
        public IntervalRollingFileTraceListener(RollingLoggerConfiguration configuration, object header, ILogFormatter formatter, IJobExecuter jobExecuter, IFileRoller roller)
			: base(configuration, header, formatter, jobExecuter, roller) {}
	}
}

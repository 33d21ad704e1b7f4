using System.Collections.Generic;
using System.Diagnostics;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Filters;

namespace Common.Logging
{
    /// <summary>
    /// The product's logger swapper whose stand-by logger writes to a log file of its own, the
    /// startup log: every entry written before the full logger is swapped in (LoggerManager), or
    /// after it is taken out, is kept in that file, whatever its category.
    /// </summary>
    public sealed class LoggerSwapperWithDevotedStartupLogFile : LoggerSwapper
    {
        public LoggerSwapperWithDevotedStartupLogFile(TraceListener startupLogFileTraceListener, string defaultCategory)
            : base(new Logger(CreateStartupLogWriter(startupLogFileTraceListener, defaultCategory)))
        {
        }

        private static LogWriter CreateStartupLogWriter(TraceListener startupLogFileTraceListener, string defaultCategory)
        {
            AdvancedGuard.CheckValuesNotNull(new { startupLogFileTraceListener, defaultCategory });

            var startupLog = new LogSource("StartupLog", new List<TraceListener> { startupLogFileTraceListener }, SourceLevels.All, true);
            return new LogWriter(new ILogFilter[0], new Dictionary<string, LogSource>(), startupLog, new LogSource(null), new LogSource(null), defaultCategory, true, false);
        }
    }
}

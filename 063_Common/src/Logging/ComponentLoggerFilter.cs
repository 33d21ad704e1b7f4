using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Logging;

namespace Common.Logging
{
    /// <summary>
    /// Passes messages to the wrapped logger, changing the severity of those that a record
    /// matches (the first matching record wins).
    /// </summary>
    public sealed class ComponentLoggerFilter : IComponentLogger
    {
        private readonly IComponentLogger _logger;
        private readonly ComponentLoggerFilterRecord[] _records;

        public ComponentLoggerFilter(IComponentLogger logger, params ComponentLoggerFilterRecord[] records)
        {
            AdvancedGuard.CheckValuesNotNull(new { logger, records });

            _logger = logger;
            _records = records;
        }

        public void Write(EventSeverity severity, string eventMessage)
        {
            var record = _records.FirstOrDefault(r => r.Matches(severity, eventMessage));
            _logger.Write(record == null ? severity : record.NewSeverity, eventMessage);
        }
    }
}

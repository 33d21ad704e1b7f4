using System.Text.RegularExpressions;
using Enterprise.Common.Logging;

namespace Common.Logging
{
    /// <summary>
    /// One rule of <see cref="ComponentLoggerFilter"/>: a message matching the pattern, written
    /// with the given original severity (any severity when none is given), is logged with the new
    /// severity instead.
    /// </summary>
    public sealed class ComponentLoggerFilterRecord
    {
        private readonly EventSeverity? _originalSeverity;
        private readonly Regex _pattern;

        public ComponentLoggerFilterRecord(EventSeverity newSeverity, string pattern)
            : this(newSeverity, null, pattern)
        {
        }

        public ComponentLoggerFilterRecord(EventSeverity newSeverity, EventSeverity originalSeverity, string pattern)
            : this(newSeverity, (EventSeverity?)originalSeverity, pattern)
        {
        }

        private ComponentLoggerFilterRecord(EventSeverity newSeverity, EventSeverity? originalSeverity, string pattern)
        {
            NewSeverity = newSeverity;
            _originalSeverity = originalSeverity;
            _pattern = new Regex(pattern, RegexOptions.Compiled);
        }

        public EventSeverity NewSeverity { get; private set; }

        public bool Matches(EventSeverity severity, string eventMessage)
        {
            return (_originalSeverity == null || _originalSeverity == severity) && _pattern.IsMatch(eventMessage ?? string.Empty);
        }
    }
}

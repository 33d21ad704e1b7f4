using Common.Logging;
using Enterprise.Common.Logging;
using Exchange.Scanning.Antispam.Interfaces;
using LogLevel = Exchange.Scanning.Antispam.Interfaces.LogLevel;

namespace Exchange.Scanning.Antispam
{
    /// <summary>
    /// Events thrown by the <see cref="AntispamEngineLoggingSwitcher" />.
    /// </summary>
    public enum AntispamEngineLoggingSwitcherEvents
    {
        /// <summary>
        /// Event thrown when the antispam engine logging switcher applies new logging settings.
        /// </summary>
        [EventObjectType(typeof(LogLevel))]
        [EventSeverity(EventSeverity.Notify)]
        NewAntispamEngineLoggingSettingsApplied
    }
}

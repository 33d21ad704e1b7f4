/*
 * Logger event ids for the statistics server wrapper; only clearing is reported.
 */
using Enterprise.Common.Logging;

namespace Statistics
{
    public enum StatServerImplementationEvents
    {
        StatisticsWasCleared,
    }
}

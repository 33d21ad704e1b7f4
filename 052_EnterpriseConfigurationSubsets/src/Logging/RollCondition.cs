/*
 * Log roll conditions, each tied to a localization id and, through EnumMapping, to an Enterprise
 * Library RollInterval. The values run from 0 in declaration order, so reordering changes their
 * integers.
 */
using Enterprise.Common.Localizing;
using Enterprise.Common.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;

namespace Enterprise.Configuration.Subsets.Logging
{
    [EnumMappingType(typeof (RollInterval))]
    public enum RollCondition
    {
        [LocalizationId("Server_LogDaily")]
        [EnumMapping(RollInterval.Midnight)]
        Daily,

        [LocalizationId("Server_LogWeekly")]
        [EnumMapping(RollInterval.Week)]
        Weekly,

        [LocalizationId("Server_LogMonthly")]
        [EnumMapping(RollInterval.Month)]
        Monthly,

        /// <summary>
        /// Maps to RollInterval.None, so no time-based interval is chosen.
        /// </summary>
        [LocalizationId("Server_LogSizeReaches")]
        [EnumMapping(RollInterval.None)]
        WhenSizeLimitReached
    }
}

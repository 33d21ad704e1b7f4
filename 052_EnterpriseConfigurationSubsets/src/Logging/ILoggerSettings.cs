/*
 * Cluster-stored logger settings. The roll condition defaults to Daily, and the per-file limit
 * runs from 1 to 100 with a default of 100. The total limit is unvalidated and defaults to 200,
 * and there are also component names and an error-mail flag.
 */
using System.Collections.Generic;
using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Validation;

namespace Enterprise.Configuration.Subsets.Logging
{
    [ClusterStored]
    public interface ILoggerSettings
    {
        [DefaultPropertyValue(RollCondition.Daily)]
        RollCondition RollCondition { get; set; }

        [IntRangeValidator(LowerBound = 1, UpperBound = 100)]
        [DefaultPropertyValue(100)]
        int FileSizeLimitInMb { get; set; }

        [DefaultPropertyValue(200)]
        int TotalFileSizeLimitInMb { get; set; }

        ICollection<string> MaximumLoggingEnabledComponents { get; set; }

        bool SendErrorMessages { get; set; }
    }
}

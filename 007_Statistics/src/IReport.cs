/*
 * Read-only contract for a generated report: its name, type, covered time frame, generation time
 * and text body.
 */
using Configuration.SecurityForExchange.Statistics;
using Enterprise.Statistics;

using System;

namespace Statistics
{
    public interface IReport
    {
        string Name { get; }
        ReportType Type { get; }
        TimeFrame TimeFrame { get; }
        DateTimeOffset TimeOfGeneration { get; }
        string Body { get; }
    }
}

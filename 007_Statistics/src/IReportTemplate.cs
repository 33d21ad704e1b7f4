/*
 * Contract for building an IReport from a name, a reference moment, a direction, a detalization
 * and a time-frame length.
 */
using System;
using Enterprise.Statistics;
using Configuration.SecurityForExchange.Statistics;

namespace Statistics
{
    public interface IReportTemplate
    {
        IReport Build(string name, DateTimeOffset referencePoint, TimeFrameResolutionDirection direction, ReportDetalization detalization, ReportTimeFrameLength timeFrameLength);
    }
}

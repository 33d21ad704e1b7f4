/*
 * Immutable record that ties a report length type and detalization to a TimeSpan. All three values
 * are set once in the constructor and exposed through properties with private setters.
 */
using Configuration.SecurityForExchange.Statistics;

using System;

namespace Statistics
{
    public class TimeFrameDetalizationEntry
    {
        public TimeFrameDetalizationEntry(ReportTimeFrameLength lengthType, ReportDetalization detalization, TimeSpan timeSpan)
        {
            LengthType = lengthType;
            Detalization = detalization;
            TimeSpan = timeSpan;
        }

        public ReportTimeFrameLength LengthType { get; private set; }
        public ReportDetalization Detalization { get; private set; }
        public TimeSpan TimeSpan { get; private set; }
    }
}

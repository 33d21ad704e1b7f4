/*
 * Mutable value type describing a generated report: id, name, type, detail level, time frame
 * length, generation time and time frame bounds. As a struct, each copy changes independently.
 */
using System;

namespace Configuration.SecurityForExchange.Statistics
{
    public struct ReportDescriptor
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public ReportType Type { get; set; }
        public ReportDetalization Detalization { get; set; }
        public ReportTimeFrameLength TimeFrameLength { get; set; }
        public DateTime GenerationDate { get; set; }
        public DateTime TimeFrameStart { get; set; }
        public DateTime TimeFrameEnd { get; set; }
    }
}

/*
 * Model for XmlSerializer output: a "stats" root holding stat_item entries, each with a period
 * (timeFrom, timeTo) and a list of items. The generic base lets the item type vary, and the sealed
 * non-generic class fixes it to ReportStatisticsDataItem.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Enterprise.Statistics.Reports.Model
{
    [XmlType("stats")]
    public sealed class ReportStatisticsData : ReportStatisticsData<ReportStatisticsDataItem>
    {
    }

    [XmlType("generic_stats")]
    public class ReportStatisticsData<TReportStatisticsDataItem>
        where TReportStatisticsDataItem : ReportStatisticsDataItem
    {
        [XmlElement("stat_item")]
        public List<ReportStatisticsDataItemContainer<TReportStatisticsDataItem>> StatisticsItems { get; set; }
    }

    public sealed class ReportStatisticsDataItemContainer<TReportStatisticsDataItem>
        where TReportStatisticsDataItem : ReportStatisticsDataItem
    {
        [XmlElement("period")]
        public ReportStatisticsPeriodItem Period { get; set; }

        [XmlElement("item")]
        public List<TReportStatisticsDataItem> Items { get; set; }
    }

    public sealed class ReportStatisticsPeriodItem
    {
        [XmlElement("timeFrom")]
        public System.DateTime TimeFrom { get; set; }

        [XmlElement("timeTo")]
        public System.DateTime TimeTo { get; set; }
    }

    public class ReportStatisticsDataItem
    {
        /// <summary>
        /// Without XML attributes these serialize as elements named Verdict and Count.
        /// </summary>
        public int Verdict { get; set; }
        public long Count { get; set; }
    }
}

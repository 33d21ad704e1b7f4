/*
 * XML shape of one stat_item element: an optional period element, and the repeated item elements
 * read into a list of the item type.
 */
namespace Statistics.Reports.Model
{
    using System.Collections.Generic;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [XmlType(AnonymousType = true)]
    public class GenericReportStatisticsDataItemContainer<TReportStatisticsDataItem>
    {
        [XmlElement("period", Form = XmlSchemaForm.Unqualified)]
        public ReportStatisticsPeriodItem Period { get; set; }

        [XmlElement("item", Form = XmlSchemaForm.Unqualified)]
        public List<TReportStatisticsDataItem> Items { get; set; }
    }
}

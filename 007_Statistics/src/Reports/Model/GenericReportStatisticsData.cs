/*
 * XML shape of a statistics document: each repeated stat_item element becomes one container that
 * holds a period and items of the given type.
 */
namespace Statistics.Reports.Model
{
    using System.Collections.Generic;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    public class GenericReportStatisticsData<TReportStatisticsDataItem>
    {
        [XmlElement("stat_item", Form = XmlSchemaForm.Unqualified)]
        public List<GenericReportStatisticsDataItemContainer<TReportStatisticsDataItem>> StatisticsItems { get; set; }
    }
}

namespace Statistics.Reports.Model
{
    using System.Xml.Serialization;

    /// <summary>
    /// Структура узла со статстикой в конечном xml-документе с данными.
    /// </summary>
    [XmlType("stats", Namespace = "urn:schemas-microsoft-com:datatypes")]
    [XmlRoot(Namespace = "urn:schemas-microsoft-com:datatypes", IsNullable = false)]
    public class ScanResultReportStatisticsData : GenericReportStatisticsData<ScanResultReportStatisticsDataItem>
    {
    }
}

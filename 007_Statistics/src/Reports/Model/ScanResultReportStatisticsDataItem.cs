namespace Statistics.Reports.Model
{
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// Структура элемента статистики, который содержится в узле &lt;stats>
    /// конечного xml-документа с данными для отчетов.
    /// </summary>
    public class ScanResultReportStatisticsDataItem
    {
        /// <summary>
        /// Verdict and Source are raw integers that are matched against enum values cast to int.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int Verdict { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public long Count { get; set; }

        /// <summary>
        /// Size is in bytes; report entries convert it to megabytes only for display.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public long Size { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string ServerIdentifier { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int Source { get; set; }
    }
}

/*
 * Holds the timeFrom and timeTo elements, each as a DateTimeValue. IsNullable makes the serializer
 * write a null value as an explicit nil element instead of omitting it.
 */
namespace Statistics.Reports.Model
{
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// Структура одноименного узла в конечном xml-документе со статистикой.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class ReportStatisticsPeriodItem
    {
        [XmlElement("timeFrom", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public DateTimeValue From { get; set; }

        [XmlElement("timeTo", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public DateTimeValue To { get; set; }
    }
}

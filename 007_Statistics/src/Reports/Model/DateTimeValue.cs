/*
 * XML shape of a timestamp element: the text content is kept as a raw string, and a
 * namespace-qualified dt attribute carries its data type.
 */
namespace Statistics.Reports.Model
{
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [XmlType(AnonymousType = true)]
    public class DateTimeValue
    {
        [XmlAttribute("dt", Form = XmlSchemaForm.Qualified, Namespace = "urn:schemas-microsoft-com:datatypes")]
        public string DataType { get; set; }

        [XmlText]
        public string Value { get; set; }        
    }
}

/*
 * Wraps one string, marked [XmlText] so that it serializes as element text.
 */
using System.Xml.Serialization;

namespace Enterprise.Configuration.Subsets.Miscellaneous
{
    public interface IStringListItem
    {
        [XmlText]
        string Item { get; set; }
    }
}

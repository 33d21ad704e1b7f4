/*
 * Wraps one email string, marked [XmlText] so that it serializes as element text.
 */
using System.Xml.Serialization;

namespace Enterprise.Configuration.Subsets.Miscellaneous
{
    public interface IEmailListItem
    {
        [XmlText]
        string Item { get; set; }
    }
}

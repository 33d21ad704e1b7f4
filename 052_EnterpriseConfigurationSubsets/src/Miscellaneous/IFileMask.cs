/*
 * A single file mask that fails if it is empty or contains a backslash, slash, colon, double
 * quote, angle bracket or pipe; * and ? pass.
 */
using System.Xml.Serialization;
using Enterprise.Configuration.Validation;

namespace Enterprise.Configuration.Subsets.Miscellaneous
{
    public interface IFileMask
    {
        [XmlText]
        [RegexValidator(Pattern = @"^[^\\/:""<>\|]+$", MessageTemplateResourceId = "Common_NotAValidFileMask")]
        string Item { get; set; }
    }
}

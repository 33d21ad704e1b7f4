/*
 * Transformer that ignores the XSLT arguments and returns the source document's XML text
 * unchanged. The constructor's string argument is discarded.
 */
using Common;
using System.Xml.Linq;
using System.Xml.Xsl;

namespace Statistics.Reports
{
    /// <summary>
    /// Purely meant for testing purposes.
    /// </summary>
    public class XDocumentIdentityTransform : IXDocumentTransformer
    {
        public XDocumentIdentityTransform(string unused)
        {
        }

        public string Transform(XDocument source, XsltArgumentList arguments)
        {
            return source.ToString();
        }
    }
}

/*
 * Applies a compiled XSLT stylesheet to an XDocument and returns the output as a string. The
 * stylesheet is either passed in ready-compiled or loaded and compiled from a file.
 */
#region Using Directives

using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Xsl;
using Enterprise.Common;

#endregion

namespace Statistics.Reports
{
    public class XDocumentTransformer : IXDocumentTransformer
    {
        private readonly XslCompiledTransform _transformation;

        public XDocumentTransformer(string fileName) : this(LoadTransformationFromFile(fileName))
        {
        }

        public XDocumentTransformer(XslCompiledTransform transformation)
        {
            AdvancedGuard.CheckValuesNotNull(new { transformation });

            _transformation = transformation;
        }

        #region IXDocumentTransformer Members

        public virtual string Transform(XDocument source, XsltArgumentList arguments)
        {
            using (var memoryStream = new MemoryStream())
            {
                _transformation.Transform(source.CreateReader(), arguments, memoryStream);
                // Rewinding is needed; without it the reader would start at the end of what the
                // transform wrote and return an empty string.
                memoryStream.Position = 0;
                using (var reader = new StreamReader(memoryStream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        #endregion

        protected
            static
                XslCompiledTransform LoadTransformationFromFile(string fileName)
        {
            // The true argument enables debugging; XsltSettings(true, true) allows the document()
            // function and embedded script, and the XmlUrlResolver resolves imports and includes.
            var transformation = new XslCompiledTransform(true);
            transformation.Load(fileName, new XsltSettings(true, true), new XmlUrlResolver());

            return transformation;
        }
    }
}

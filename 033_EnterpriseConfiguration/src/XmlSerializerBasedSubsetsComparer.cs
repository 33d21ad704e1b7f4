using Enterprise.Common;
using Enterprise.Common.XmlSerialization;

namespace Enterprise.Configuration {
    /// <summary>
    /// Implementation of <see cref="ISubsetsComparer"/> that uses 
    /// <see cref="XmlSerializerExtensions.Serialize"/> to compare subset instances
    /// </summary>
    public sealed class XmlSerializerBasedSubsetsComparer : ISubsetsComparer {
        private readonly IXmlSerializerProvider _xmlSerializerProvider;

        /// <summary>Initializes dependencies of <see cref="XmlSerializerBasedSubsetsComparer"/></summary>
        /// <param name="xmlSerializerProvider">Service that provides instance of IXmlSerializer for a specified type</param>
        public XmlSerializerBasedSubsetsComparer(IXmlSerializerProvider xmlSerializerProvider) {
            AdvancedGuard.CheckValuesNotNull(xmlSerializerProvider);
            _xmlSerializerProvider = xmlSerializerProvider;
        }

        /// <summary>Verifies that two subsets are equal from configuration perspective</summary>
        /// <param name="first">The first subset to compare</param>
        /// <param name="second">The second subset to compare</param>
        /// <returns>True if subsets are equal, otherwise false</returns>
        public bool AreSubsetsEqual(object first, object second) {
            // Two subsets are equal when their serialized forms match exactly, so members the
            // serializer skips do not count and differing element order counts as a difference. A
            // null first argument depends on what Serialize returns for null.
            return _xmlSerializerProvider.Serialize(first).Equals(_xmlSerializerProvider.Serialize(second));
        }
    }
}

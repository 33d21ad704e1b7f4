/*
 * Converts persistence-generated subset objects to formatted XML using the supplied serializer
 * provider. For types that the cryptography codec provider reports as holding sensitive
 * information, it returns a fixed placeholder instead.
 */
using Enterprise.Common;
using Enterprise.Common.Patterns;
using Enterprise.Configuration;
using Enterprise.Configuration.Storage;

namespace Enterprise.Logging
{
    /// <summary>
    /// Converts <see cref="Subset"/> instances that are not marked as <see cref="SensitiveAttribute"/>'s to xml string.
    /// </summary>
    public sealed class SubsetToStringConverter : HandlerBase<object, string>
    {
        private readonly IXmlSubsetSerializerProvider _subsetSerializerProvider;

        public SubsetToStringConverter(IXmlSubsetSerializerProvider subsetSerializerProvider)
        {
            _subsetSerializerProvider = subsetSerializerProvider;
        }

        public override bool CanHandle(object item)
        {
            AdvancedGuard.CheckValuesNotNull(item);
            // Only types generated by the subset persistence layer are accepted, so other objects
            // are left for other converters.
            return SubsetTypeManager.IsPersistenceGenerated(item.GetType());
        }

        protected override string GuardedHandle(object item)
        {
            // A type reported as sensitive is never serialized; the result is the literal
            // "#sensitive data#" in place of its content.
            return CryptographyCodecProvider.ContainsSensitiveInformation(item.GetType())
                           ? "#sensitive data#"
                           : _subsetSerializerProvider.SerializeSubsetFormatted(item);
        }
    }
}

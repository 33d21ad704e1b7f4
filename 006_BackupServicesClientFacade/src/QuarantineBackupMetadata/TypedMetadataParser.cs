/*
 * Turns stored backup Metadata into TypedQuarantineMetadata by deserializing its XML into a
 * QuarantineMetadataPayload and pairing that with the metadata's id, and serializes payloads back
 * to XML. One payload serializer is taken from the provider at construction and reused by every
 * call. GetMetadataProperties runs the same parse to hand the store object id, rounded size and
 * time added to the metadata store.
 */
#region Using directives

using System.Xml;
using System.Xml.Serialization;
using Enterprise.Backup;
using Enterprise.Backup.MetadataStore;
using Enterprise.Common;
using Enterprise.Common.XmlSerialization;

#endregion

namespace BackupServices.ClientFacade.QuarantineBackupMetadata
{
    public class TypedMetadataParser : ITypedMetadataParser, IStoreObjectPropertiesProvider
    {
        #region Fields

        private readonly XmlSerializer<QuarantineMetadataPayload> _payloadSerializer;

        #endregion

        #region Constructors

        public TypedMetadataParser(IXmlSerializerProvider xmlSerializerProvider)
        {
            Guard.CheckNotNull(xmlSerializerProvider, "xmlSerializerProvider");
            _payloadSerializer = xmlSerializerProvider.GetXmlSerializer<QuarantineMetadataPayload>();
        }

        #endregion

        #region Implementation of IStoreObjectPropertiesProvider

        public MetadataProperties GetMetadataProperties(Metadata metadata)
        {
            TypedQuarantineMetadata info = ParseTypedMetadata(metadata);

            return new MetadataProperties(
                info.Payload.StoreObjectId,
                (ulong)info.Payload.RoundedSize,
                info.Payload.TimeAdded);
        }

        #endregion

        #region ITypedMetadataParser Members

        public TypedQuarantineMetadata ParseTypedMetadata(Metadata metadata)
        {
            Guard.CheckNotNull(metadata, "metadata");
            
            // Deserialization failures from malformed XML are not caught here and reach the
            // caller.
            var payload = _payloadSerializer.Deserialize(metadata.Xml);

            return new TypedQuarantineMetadata
                       {
                           Payload = payload,
                           MetadataId = metadata.MetadataId
                       };
        }

        public string SerializeTypedMetadata(QuarantineMetadataPayload metadataPayload)
        {
            // Uses the same serializer as ParseTypedMetadata, so its output can be parsed back by
            // this class.
            return _payloadSerializer.Serialize(metadataPayload);
        }

        #endregion
    }
}

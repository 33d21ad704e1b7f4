#region Using directives

using System.Xml.Serialization;
using Enterprise.Backup.MetadataStore;
using Enterprise.Backup;

#endregion

namespace BackupServices.ClientFacade.QuarantineBackupMetadata
{
    /// <summary>
    /// Parses stored metadata into typed form and serializes payloads back to XML.
    /// </summary>
    public interface ITypedMetadataParser : IStoreObjectPropertiesProvider
    {
        #region Methods

        /// <summary>
        /// Converts the specified backup entity metadata into a typed quarantine metadata.
        /// </summary>
        /// <param name="metadata">
        /// The backup entity metadata to convert into a typed
        /// quarantine metadata.
        /// </param>
        /// <returns>Converted typed quarantine metadata.</returns>
        TypedQuarantineMetadata ParseTypedMetadata(Metadata metadata);

        /// <summary>
        /// Serializes the provided <see cref="QuarantineMetadataPayload"/> instance 
        /// </summary>
        /// <param name="metadataPayload">
        /// <see cref="QuarantineMetadataPayload"/> instance to be serialized.
        /// </param>
        /// <returns>Serialized form of metadata payload.</returns>
        string SerializeTypedMetadata(QuarantineMetadataPayload metadataPayload);

        #endregion
    }
}

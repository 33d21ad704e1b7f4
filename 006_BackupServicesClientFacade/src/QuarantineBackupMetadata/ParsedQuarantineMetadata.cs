#region Using directives

using Enterprise.Backup.MetadataStore;

#endregion

#region Status enums


namespace BackupServices.ClientFacade.QuarantineBackupMetadata
{
    /// <summary>
    /// Represents type of an object being backed-up.
    /// </summary>
    public enum MetadataType
    {
        /// <summary>
        /// Mirrors BackupObjectType; keep both in the same order.
        /// </summary>
        Message,
        MessageBody,
        Attachment
    }

    /// <summary>
    /// Represents the filter (Antivirus or Antispam) where backup object originated.
    /// </summary>
    public enum MetadataSource
    {
        /// <summary>
        /// Antispam is the default value 0.
        /// </summary>
        Antispam,
        Antivirus
    }
}

#endregion

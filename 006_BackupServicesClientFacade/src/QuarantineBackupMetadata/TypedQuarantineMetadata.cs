/*
 * Defines the XML payload stored with each quarantined object and a wrapper that pairs it with its
 * metadata id. QuarantineMetadataPayload serializes under a Metadata root, with StoreObjectId
 * written as the StoreObjectID element, and its string setters strip characters invalid in XML
 * before storing them. TypedQuarantineMetadata.GetMetadataValue maps a column name from
 * BackupColumnNames to the matching payload value, so callers can read fields generically by name.
 */
#region Using directives

using System;
using System.Xml;
using System.Xml.Serialization;
using Enterprise.Common.XmlSerialization;
using BackupServices.ClientFacade;

#endregion

namespace BackupServices.ClientFacade.QuarantineBackupMetadata
{
    [XmlRoot("Metadata")]
    public class QuarantineMetadataPayload
    {
        #region Fields

        /// <summary>
        /// Backing fields for the properties whose setters clean their input; the auto-properties
        /// below store values as given.
        /// </summary>
        private string _subject;

        private string _fromAddress;

        private string _toAddresses;

        private string _ccAddresses;

        private string _objectName;

        private string _virus;

        private string _path;

        #endregion

        #region Properties

        /// <summary>
        /// The element name comes from BackupColumnNames.Id, so changing that constant changes the
        /// serialized XML and stops existing payloads from reading back.
        /// </summary>
        [XmlElement(BackupColumnNames.Id)]
        public Guid StoreObjectId { get; set; }

        public DateTime TimeSent { get; set; }

        public string Subject
        {
            get
            {
                return _subject;
            }
            set
            {
                // Unlike Path, a null value is not replaced by an empty string before cleaning.
                _subject = value.RemoveInvalidXmlCharacters();
            }
        }

        public QuarantineBackup.Adapters.VerdictCodes Verdict { get; set; }

        public string FromAddress
        {
            get
            {
                return _fromAddress;
            }
            set
            {
                _fromAddress = value.RemoveInvalidXmlCharacters();
            }
        }

        public string ToAddresses 
        {
            get
            {
                return _toAddresses;
            }
            set
            {
                _toAddresses = value.RemoveInvalidXmlCharacters();
            }
        }

        public string CcAddresses
        {
            get
            {
                return _ccAddresses;
            }
            set
            {
                _ccAddresses = value.RemoveInvalidXmlCharacters();
            }
        }

        public long Size { get; set; }

        public MetadataType Type { get; set; }

        public string ObjectName
        {
            get
            {
                return _objectName;
            }
            set
            {
                _objectName = value.RemoveInvalidXmlCharacters();
            }
        }

        public string Virus
        {
            get
            {
                return _virus;
            }
            set
            {
                _virus = value.RemoveInvalidXmlCharacters();
            }
        }

        public long RoundedSize { get; set; }

        public string Path
        {
            get
            {
                return _path;
            }
            set
            {
                // A null path becomes empty; Replace then makes a single pass, so four consecutive
                // backslashes become two, not one.
                string path = (value ?? string.Empty).RemoveInvalidXmlCharacters('\\');
                path = path.Replace(@"\\", @"\");
                _path = path;
            }
        }

        public DateTime TimeReceived { get; set; }

        public DateTime TimeAdded { get; set; }

        public DateTime EngineDatabaseCreationTime { get; set; }

        public MetadataSource Source { get; set; }

        public string VirtualServerName { get; set; }

        public string ClusterName { get; set; }

        public string ServerHostName { get; set; }

        public Guid InstallationId { get; set; }

        #endregion
    }

    public class TypedQuarantineMetadata
    {
        #region Properties

        public int MetadataId { get; set; }

        /// <summary>
        /// MetadataId comes from the store's Metadata record rather than the XML payload, as
        /// TypedMetadataParser sets it.
        /// </summary>
        public QuarantineMetadataPayload Payload { get; set; }

        #endregion

        #region Methods

        public object GetMetadataValue(string columnName)
        {
            // A null Payload throws NullReferenceException for every matched name; an unmatched
            // name returns null without touching Payload.
            switch (columnName)
            {
                case BackupColumnNames.TimeSent:
                    return Payload.TimeSent;
                case BackupColumnNames.Subject:
                    return Payload.Subject;
                case BackupColumnNames.Verdict:
                    // Returned boxed as the VerdictCodes enum, not as a long.
                    return Payload.Verdict;
                case BackupColumnNames.FromAddress:
                    return Payload.FromAddress;
                case BackupColumnNames.ToAddresses:
                    return Payload.ToAddresses;
                case BackupColumnNames.Cc:
                    return Payload.CcAddresses;
                case BackupColumnNames.Size:
                    return Payload.Size;
                case BackupColumnNames.Type:
                    return Payload.Type;
                case BackupColumnNames.ObjectName:
                    return Payload.ObjectName;
                case BackupColumnNames.Virus:
                    return Payload.Virus;
                case BackupColumnNames.RoundedSize:
                    return Payload.RoundedSize;
                case BackupColumnNames.Path:
                    return Payload.Path;
                case BackupColumnNames.TimeReceived:
                    return Payload.TimeReceived;
                case BackupColumnNames.EngineBaseCreationTime:
                    return Payload.EngineDatabaseCreationTime;
                case BackupColumnNames.VirtualServerName:
                    return Payload.VirtualServerName;
                case BackupColumnNames.ClusterName:
                    return Payload.ClusterName;
                case BackupColumnNames.ServerHostName:
                    return Payload.ServerHostName;
                case BackupColumnNames.InstallationId:
                    return Payload.InstallationId;
                case "original_VirusScanResult":
                    // Not a BackupColumnNames constant: returns int 1 for any source other than
                    // Antispam and 0 for Antispam.
                    return Payload.Source != MetadataSource.Antispam ? 1 : 0;
            }

            // Names with no case, such as BackupColumnNames.Id, MetadataId, Source,
            // VirusScanResult and SpamScanResult, return null.
            return null;
        }

        #endregion
    }
}

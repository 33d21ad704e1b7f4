#region Using directives

using System;

#endregion

namespace BackupServices.ClientFacade
{
    /// <summary>
    /// Collects backup object model properties names.
    /// </summary>
    public class BackupColumnNames
    {
        #region Constants

        public const string MetadataId = "MetadataId";

        /// <summary>
        /// Represents backup object ID.
        /// </summary>
        public const string Id = "StoreObjectID";

        /// <summary>
        /// Represents email message subject.
        /// </summary>
        public const string Subject = "Subject";

        /// <summary>
        /// Represents email message author address.
        /// </summary>
        public const string FromAddress = "FromAddress";

        /// <summary>
        /// Represents email message recipients addresses.
        /// </summary>
        public const string ToAddresses = "ToAddresses";

        /// <summary>
        /// Represents CC (email message copy recipients) addresses.
        /// </summary>
        public const string Cc = "CcAddresses";

        /// <summary>
        /// Represents email message virus detection verdict.
        /// </summary>
        public const string Virus = "Virus";

        /// <summary>
        /// Represents backup object scan verdict.
        /// </summary>
        public const string Verdict = "Verdict";

        public const string VirusScanResult = "VirusScanResult";

        public const string SpamScanResult = "SpamScanResult";

        /// <summary>
        /// Represents email message date (and time) received.
        /// </summary>
        public const string TimeReceived = "TimeReceived";

        /// <summary>
        /// Represents email message date (and time) sent.
        /// </summary>
        public const string TimeSent = "TimeSent";

        /// <summary>
        /// Represents email message status within the product (spam message, virus infected message, filtered message, etc.)
        /// </summary>
        public const string Type = "Type";

        /// <summary>
        /// Represents email message in-Engine base size (in bytes).
        /// </summary>
        public const string Size = "Size";

        /// <summary>
        /// Represents email message in-file size (in bytes), rounded up to megabytes size (in bytes).
        /// </summary>
        public const string RoundedSize = "RoundedSize";

        public const string Path = "Path";

        public const string ObjectName = "ObjectName";

        public const string EngineBaseCreationTime = "EngineDatabaseCreationTime";

        /// <summary>
        /// Represents the filter (Antivirus or Antispam) where backup object originated.
        /// </summary>
        public const string Source = "Source";

        public const string VirtualServerName = "VirtualServerName";

        public const string ClusterName = "ClusterName";

        public const string ServerHostName = "ServerHostName";

        public const string InstallationId = "InstallationId";

        #endregion
    }
}

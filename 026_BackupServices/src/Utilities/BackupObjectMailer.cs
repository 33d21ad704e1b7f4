/*
 * Mails quarantined backup objects either to a configured analysis address with an encrypted copy
 * attached, or back to the recipients recorded in the object's metadata. Every value comes from
 * the object's string-keyed indexer, where a missing value may arrive as null or DBNull. The
 * object's raw bytes are always read by ExtractStoreObjectStream. The attachment builders pass
 * that read into the attachment as a delegate instead of bytes, while the raw-MIME path in
 * SendToRecipients reads immediately.
 */
using System;
using System.Collections.Generic;
using QuarantineBackup.Adapters.LegacyInterop;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Common.Mailing;
using Enterprise.Common.Localizing;
using QuarantineBackup.Adapters.AdaptersImplementation;
using BackupServices.ClientFacade;

namespace BackupServices.Utilities
{
    public interface IBackupObjectMailer
    {
        void SendForAnalysis(IQuarantinedObject backupObject);
        void SendToRecipients(IQuarantinedObject backupObject);
    }

    public class BackupObjectMailer : IBackupObjectMailer
    {
        /// <summary>
        /// Passed together with ';' when splitting the stored To and Cc address strings, so both
        /// characters separate addresses.
        /// </summary>
        private const char ExtraRecipientSeparator = ',';

        private readonly IEmailSender _emailSender;
        private readonly IEmailMessageFactory _emailFactory;
        private readonly SendForAnalysisSettings _sendForAnalysisSettings;
        private readonly IResourceProvider _resourceProvider;
        private readonly IFormatProvider _regionalSettingsProvider;
        /// <summary>
        /// Built once in the constructor from localized format strings; a type missing from this
        /// map makes ChooseAttachmentNameForMessagePart throw KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<BackupObjectType, string> _backupObjectTypeToAttachmentFormatMap;

        // Maps the scan result stored in the object's metadata to the status expected by the data encrypter.
        private static readonly Dictionary<string, DataEncryptorStatus> ScanResultToDataEncryptorStatusMap = new Dictionary<string, DataEncryptorStatus>
        {
            { "Infected", DataEncryptorStatus.ENCRYPT_INFECTED },
            { "Disinfected", DataEncryptorStatus.ENCRYPT_DISINFECTED },
            { "Suspicious", DataEncryptorStatus.ENCRYPT_SUSPICIOUS },
            { "Protected", DataEncryptorStatus.ENCRYPT_PROTECTED },
        };

        /// <summary>
        /// Fallback returned by SafeToDate when the engine database creation time is absent.
        /// </summary>
        private static readonly DateTime OldestDate = new DateTime(2009, 12, 1);

        /// <summary>
        /// Initializes a new instance of the <see cref="BackupObjectMailer"/> class.
        /// </summary>
        /// <param name="emailSender">The email sender.</param>
        /// <param name="emailFactory">The email factory.</param>
        /// <param name="sendForAnalysisSettings">The send for analysis settings.</param>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <param name="regionalSettingsProvider">The regional settings provider.</param>
        public BackupObjectMailer(IEmailSender emailSender, IEmailMessageFactory emailFactory, SendForAnalysisSettings sendForAnalysisSettings, IResourceProvider resourceProvider, IFormatProvider regionalSettingsProvider)
        {
            AdvancedGuard.CheckValuesNotNull(new { emailSender, emailFactory, sendForAnalysisSettings, resourceProvider, regionalSettingsProvider });

            _emailSender = emailSender;
            _emailFactory = emailFactory;
            _sendForAnalysisSettings = sendForAnalysisSettings;
            _resourceProvider = resourceProvider;
            _regionalSettingsProvider = regionalSettingsProvider;

            // Each format string receives the object name as its single argument in
            // ChooseAttachmentNameForMessagePart.
            _backupObjectTypeToAttachmentFormatMap = new Dictionary<BackupObjectType, string>
            {
                { BackupObjectType.WholeEmail, resourceProvider.GetString_Backup_DeliverToRecipientsAttachmentNameWithWholeEmailFormat() },
                { BackupObjectType.MessageBody, resourceProvider.GetString_Backup_DeliverToRecipientsAttachmentNameWithMessageBodyFormat() },
                { BackupObjectType.MessageAttachment, resourceProvider.GetString_Backup_DeliverToRecipientsAttachmentNameWithMessageAttachmentFormat() },
            };
        }

        /// <summary>
        /// When true, objects carrying a SpamScanResult are resent as their original MIME bytes
        /// rather than wrapped as an attachment in a new message.
        /// </summary>
        public bool SendSpamToRecipientsInOriginalEmail { get; set; }

        /// <summary>
        /// Sends to analysis.
        /// </summary>
        /// <param name="backupObject">The backup object.</param>
        public void SendForAnalysis(IQuarantinedObject backupObject)
        {
            Guard.CheckNotNull(backupObject, "backupObject");

            var emailMessage = PrepareEmailToSendForAnalysis(backupObject);
            _emailSender.SendMessage(emailMessage);
        }

        /// <summary>
        /// Sends to recipients.
        /// </summary>
        /// <param name="backupObject">The backup object.</param>
        public void SendToRecipients(IQuarantinedObject backupObject)
        {
            Guard.CheckNotNull(backupObject, "backupObject");

            // Both conditions must hold: the flag is set and SpamScanResult is neither null nor
            // DBNull; otherwise a new message is built, even for spam objects.
            if (this.SendSpamToRecipientsInOriginalEmail && !IsNull(backupObject["SpamScanResult"]))
            {
                // Bytes are read here, before sending, so a missing Size or a short read throws
                // InvalidOperationException and nothing is sent.
                _emailSender.SendMime(ExtractStoreObjectStream(backupObject));
            }
            else
            {
                var emailMessage = PrepareEmailToDeliverToRecipients(backupObject);
                _emailSender.SendMessage(emailMessage);
            }
        }

        #region Preparation of email messages
        /// <summary>
        /// Subject, body and the single recipient all come from the injected settings, so every
        /// analysis message differs only in its attachment.
        /// </summary>
        private IEmailMessage PrepareEmailToSendForAnalysis(IQuarantinedObject backupObject)
        {
            var emailMessage = _emailFactory.CreateEmailMessage();
            emailMessage.Subject = _sendForAnalysisSettings.Subject;
            emailMessage.ToRecipients.Add(_sendForAnalysisSettings.EmailAddress);
            emailMessage.Body = _sendForAnalysisSettings.Body;
            emailMessage.Attachments.Add(WrapStoreObjectInEncryptedAttachment(_sendForAnalysisSettings.StoreObjectInAttachmentName, backupObject));
            return emailMessage;
        }

        private IEmailMessage PrepareEmailToDeliverToRecipients(IQuarantinedObject backupObject)
        {
            var emailMessage = _emailFactory.CreateEmailMessage();
            // Convert.ToString turns null or DBNull into an empty string, so the recipient lists
            // below always receive a non-null string.
            emailMessage.Subject = Convert.ToString(backupObject["Subject"]);
            PropagateRecipientsFromDelimitedString(emailMessage.ToRecipients, Convert.ToString(backupObject["ToAddresses"]));
            PropagateRecipientsFromDelimitedString(emailMessage.CcRecipients, Convert.ToString(backupObject["CcAddresses"]));
            // Only a null sender is replaced here; the localized body format takes the sender as
            // its argument.
            emailMessage.Body = string.Format(_regionalSettingsProvider, _resourceProvider.GetString_Backup_DeliverToRecipientsBody(), backupObject["FromAddress"] ?? string.Empty);

            var objectName = GetBackupObjectName(backupObject);
            // Type is parsed by enum name, for example "MessageBody" selects the MessageBody
            // format, which is then filled with the object name.
            var attachmentName = ChooseAttachmentNameForMessagePart(objectName, GetBackupObjectType(backupObject));
            var attachment = WrapStoreObjectInAttachment(attachmentName, backupObject);
            emailMessage.Attachments.Add(attachment);

            return emailMessage;
        }

        private static string GetBackupObjectName(IQuarantinedObject backupObject)
        {
            return Guard.GetNotNull(backupObject["ObjectName"], "backupObject[ObjectName]").ToString();
        }

        private static BackupObjectType GetBackupObjectType(IQuarantinedObject backupObject)
        {
            object typeValue = backupObject["Type"];
            // Enum.Parse is case-sensitive here and also accepts numeric strings; an unknown name
            // throws ArgumentException.
            return (BackupObjectType)Enum.Parse(typeof(BackupObjectType), Guard.GetNotNull(typeValue, "backupObject[Type]").ToString());
        }

        private string ChooseAttachmentNameForMessagePart(string objectName, BackupObjectType objectType)
        {
            return string.Format(_regionalSettingsProvider, _backupObjectTypeToAttachmentFormatMap[objectType], objectName);
        }
        #endregion

        #region Assorted
        /// <summary>
        /// Reads exactly Size bytes from the object's COM stream in a single Read call; there is no
        /// retry loop, so any partial read is treated as failure.
        /// </summary>
        private static byte[] ExtractStoreObjectStream(IQuarantinedObject backupObject)
        {
            var sizeMetadata = backupObject["Size"];
            if (sizeMetadata == null || sizeMetadata == DBNull.Value)
            {
                throw new InvalidOperationException("Backup object does not have a valid value for its exact size");
            }

            // Convert.ToInt32 throws OverflowException for sizes above int.MaxValue, so larger
            // objects cannot be extracted.
            var exactByteSize = Convert.ToInt32(sizeMetadata);

            var objectBytes = new byte[exactByteSize];
            // A returned object that does not implement IStream makes this cast throw
            // InvalidCastException before the null check.
            var backupObjectComObject = (Enterprise.Common.Interop.IStream)backupObject.Extract();
            Guard.CheckNotNull(backupObjectComObject, () => new InvalidOperationException("Could not retrive Store Object's stream"));
            uint bytesRead; 
            backupObjectComObject.Read(objectBytes, (uint)exactByteSize, out bytesRead);
            if (bytesRead != exactByteSize)
            {
                throw new InvalidOperationException("Could not read exactly as many bytes from Store Object's stream as it's specified in object's metadata");
            }

            return objectBytes;
        }

        private static IEmailAttachment WrapStoreObjectInAttachment(string name, IQuarantinedObject backupObject)
        {
            // The lambda captures the object, so extraction runs whenever the attachment invokes
            // it, not when the attachment is created.
            return new EmailAttachment(name, () => ExtractStoreObjectStream(backupObject));
        }

        /// <summary>
        /// Wraps the store object in encrypted attachment.
        /// </summary>
        /// <param name="name">The destination name of the attachment.</param>
        /// <param name="backupObject">The actual backup object to wrap</param>
        /// <returns>Attachment instance for storing the backup object</returns>
        private IEmailAttachment WrapStoreObjectInEncryptedAttachment(string name, IQuarantinedObject backupObject)
        {
            // Status and description are fixed when the attachment is built; only the extraction
            // and encryption run later inside the delegate.
            var dataEncrypter = new RenviliaDataEncrypter
            {
                Status = CalculateStatus(backupObject["Verdict"]),
                Description = Convert.ToString(backupObject["ObjectName"]),
            };

            // A null or DBNull ObjectName converts to an empty string, so the configured
            // attachment name is used as the description instead.
            if (string.IsNullOrEmpty(dataEncrypter.Description))
            {
                dataEncrypter.Description = _sendForAnalysisSettings.StoreObjectInAttachmentName;
            }

            // Missing creation time becomes OldestDate; a present value goes through
            // Convert.ToDateTime and throws if it cannot be converted.
            dataEncrypter.EngineBaseCreationTime = SafeToDate(backupObject["EngineDatabaseCreationTime"]);

            // Encryption is applied to the freshly extracted bytes each time the delegate runs.
            return new EmailAttachment(name, () => dataEncrypter.EncryptBuffer(ExtractStoreObjectStream(backupObject)));
        }

        private static DateTime SafeToDate(object value)
        {
            if (IsNull(value))
            {
                return OldestDate;
            }

            return Convert.ToDateTime(value);
        }

        /// <summary>
        /// Treats DBNull the same as null because metadata values may come from database-backed
        /// storage.
        /// </summary>
        private static bool IsNull(object value)
        {
            return value == null || value == DBNull.Value;
        }

        #region Encryption

        /// <summary>
        /// Maps the Verdict text to the encrypter's numeric status; null, DBNull (whose text is
        /// empty) and any unlisted text all yield 0. For example "Suspicious" returns the integer
        /// value of ENCRYPT_SUSPICIOUS, while "suspicious" returns 0 because the map's lookup is
        /// case-sensitive.
        /// </summary>
        private static int CalculateStatus(object scanResult)
        {
            if (scanResult == null)
            {
                return 0;
            }

            DataEncryptorStatus result;
            var wasMapped = ScanResultToDataEncryptorStatusMap.TryGetValue(scanResult.ToString(), out result);
            if (!wasMapped)
            {
                return 0;
            }

            return (int)result;
        }

        /// <summary>
        /// Propagates the recipients from delimited string.
        /// </summary>
        /// <param name="recipients">The recipients to append to</param>
        /// <param name="delimitedString">String containing delimited recipients</param>
        /// <remarks>Possible delimiters: ',' and ';' for separating email addresses.</remarks>
        private static void PropagateRecipientsFromDelimitedString(ICollection<string> recipients, string delimitedString)
        {
            // Callers pass the result of Convert.ToString, so the delimited string is empty rather
            // than null when no addresses are stored.
            AdvancedGuard.CheckValuesNotNull(new { recipients, delimitedString });

            // AddRange appends to the message's existing recipients, so calling this twice on one
            // collection accumulates addresses rather than replacing them.
            recipients.AddRange(EmailHelper.SplitRecipients(delimitedString, ';', ExtraRecipientSeparator));
        }
        #endregion
        #endregion
    }
}

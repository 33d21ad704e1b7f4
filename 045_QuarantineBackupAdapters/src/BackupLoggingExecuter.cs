/*
 * Writes backup activity to the component log by subscribing to the adapters' event manager in its
 * constructor. Exceptions are logged as Error entries. Insert, delete, send-to-analysis and
 * send-to-recipient events each write the event type, then a localized message filled from the
 * parsed metadata payload. Logging happens only while the event manager raises these events,
 * because nothing is called on this class directly.
 */
using System;
using Enterprise.Backup.MetadataStore;
using Enterprise.Backup.MetadataStore.Events;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Common;
using Enterprise.Common.ComponentLogging;
using QuarantineBackup.Adapters.Events;
using BackupServices.ClientFacade.QuarantineBackupMetadata;

namespace QuarantineBackup.Adapters
{
    public class BackupLoggingExecuter
    {
		private readonly IComponentLogger<BackupServices.ClientFacade.BackupLogEventType> _logger;
		private readonly ITypedMetadataParser _metadataParser;
        public BackupLoggingExecuter(
			QuarantineBackupAdaptersEventManager eventManager,
			IComponentLogger<BackupServices.ClientFacade.BackupLogEventType> logger,
			ITypedMetadataParser metadataParser,
			IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(new {eventManager , logger , metadataParser , resourceProvider});
            _logger = logger;
            _metadataParser = metadataParser;
			eventManager.ExceptionHappened += LogException;
			// The localized pattern is fetched inside each handler, so the string is resolved at
			// event time rather than once at construction.
			eventManager.MetadataInserted += metadata => LogObjectAction(
				BackupServices.ClientFacade.BackupLogEventType.ObjectStatusChanged,
				metadata,
				resourceProvider.GetString_Backup_ObjectInserted());
			eventManager.ObjectDeleted += metadata => LogObjectAction(
				BackupServices.ClientFacade.BackupLogEventType.Delete,
				metadata,
				resourceProvider.GetString_Backup_ObjectDeleted());
			eventManager.ObjectSentToAnalysis += metadata => LogObjectAction(
				BackupServices.ClientFacade.BackupLogEventType.SendToAnalysis,
				metadata,
				resourceProvider.GetString_Backup_ObjectSentToAnalysis());
			eventManager.ObjectSentToRecipients += metadata => LogObjectAction(
				BackupServices.ClientFacade.BackupLogEventType.Export,
				metadata,
				resourceProvider.GetString_Backup_ObjectSentToRecipient());
        }

		/// <summary>
		/// The event type is written first as its own entry, then the formatted message. In the
		/// message, subject fills {0}, sender fills {1} and recipients fill {2} of the pattern.
		/// </summary>
		private void LogObjectAction(BackupServices.ClientFacade.BackupLogEventType logEventType, Metadata metadata, string pattern)
		{
			_logger.Write(logEventType);
			var typedMetadata = _metadataParser.ParseTypedMetadata(metadata);
			_logger.Write(string.Format(pattern, typedMetadata.Payload.Subject, typedMetadata.Payload.FromAddress, typedMetadata.Payload.ToAddresses), logEventType);
		}

		private void LogException(Exception exception)
		{
			// ToString includes the exception type, its message and its stack trace in the Error
			// entry.
			_logger.Write(exception.ToString(), BackupServices.ClientFacade.BackupLogEventType.Error);
		}
    }
}

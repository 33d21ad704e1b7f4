/*
 * Supplies Action<string, long> delegates, the shape BackupActionFactory stores, each taking a
 * culture name and an object id. One deletes an object's metadata. The two senders fetch the
 * object through a new backup browser, mail it for analysis or to recipients, and then raise the
 * matching adapter event. Every sender failure is rethrown as a HumanReadableException with a
 * localized message.
 */
using System;
using BackupServices.Utilities;
using Enterprise.Backup.MetadataStore;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using QuarantineBackup.Adapters.Events;
using QuarantineBackup.Adapters.LegacyInterop;

namespace BackupServices
{
	public class WellKnownServerSideBackupActions
	{
		private readonly IBackupServiceFactory _backupServiceFactory;
		private readonly IBackupObjectMailer _objectMailer;
		private readonly IMetadataCleaner _metadataCleaner;
		private readonly IQuarantineBackupAdaptersEventGenerator _quarantineBackupAdaptersEventGenerator;
		private readonly IResourceProvider _resourceProvider;

		public WellKnownServerSideBackupActions(
			IBackupServiceFactory backupServiceFactory, 
			IBackupObjectMailer objectMailer,
			IMetadataCleaner metadataCleaner,
			IQuarantineBackupAdaptersEventGenerator quarantineBackupAdaptersEventGenerator,
			IResourceProvider resourceProvider)
		{
			AdvancedGuard.CheckValuesNotNull(backupServiceFactory, objectMailer, metadataCleaner, 
			                                 quarantineBackupAdaptersEventGenerator, resourceProvider);
			_backupServiceFactory = backupServiceFactory;
			_objectMailer = objectMailer;
			_metadataCleaner = metadataCleaner;
			_quarantineBackupAdaptersEventGenerator = quarantineBackupAdaptersEventGenerator;
			_resourceProvider = resourceProvider;
		}

		public Action<string, long> ObjectDeleter
		{
			get
			{
				// Ignores the culture name and casts the long id to int, so ids outside the int
				// range lose their high bits.
				return (cultureName, objectId) => _metadataCleaner.DeleteMetadata((int)objectId);
			}
		}

		public Action<string, long> SenderObjectForAnalysis
		{
			get
			{
				return (cultureName, objectId) =>
				{
					try
					{
						// The event is raised only after the mail call returns, so a failed send
						// raises no event.
						var backupObject = GetBackupObject(objectId);
						_objectMailer.SendForAnalysis(backupObject);
						// If Metadata is not a Metadata instance, the resulting
						// InvalidCastException is handled by the general catch below.
						_quarantineBackupAdaptersEventGenerator.OnObjectSentToAnalysis((Metadata)backupObject.Metadata);
					}
					catch (HumanReadableException ex)
					{
						// Embeds the existing human-readable message in the localized failure text
						// and keeps the original as the inner exception.
						throw new HumanReadableException(string.Format(_resourceProvider.GetString_Backup_FailedToSendForAnalysis(), ex.Message), ex);
					}
					catch (MissingBackupObjectException ex)
					{
						// A missing object is reported with the localized absent-object text.
						throw new HumanReadableException(string.Format(_resourceProvider.GetString_Backup_FailedToSendForAnalysis(), _resourceProvider.GetString_Backup_AbsentObject()), ex);
					}
					catch(Exception ex)
					{
						// Any other error fills the format slot with an empty string, so its
						// details survive only in the inner exception.
						throw new HumanReadableException(string.Format(_resourceProvider.GetString_Backup_FailedToSendForAnalysis(), string.Empty), ex);
					}
				};
			}
		}

		public Action<string, long> SenderObjectToRecipients
		{
			get
			{
				return (cultureName, objectId) =>
				{
					try
					{
						// Follows the same flow and error wrapping as the analysis sender, using
						// the recipient-specific messages.
						var backupObject = GetBackupObject(objectId);
						_objectMailer.SendToRecipients(backupObject);
						_quarantineBackupAdaptersEventGenerator.OnObjectSentToRecipients((Metadata)backupObject.Metadata);
					}
					catch (HumanReadableException ex)
					{
						throw new HumanReadableException(string.Format(_resourceProvider.GetString_Backup_FailedToSendToRecipients(), ex.Message), ex);
					}
					catch (MissingBackupObjectException ex)
					{
						throw new HumanReadableException(string.Format(_resourceProvider.GetString_Backup_FailedToSendToRecipients(), _resourceProvider.GetString_Backup_AbsentObject()), ex);
					}
					catch (Exception ex)
					{
						throw new HumanReadableException(string.Format(_resourceProvider.GetString_Backup_FailedToSendToRecipients(), string.Empty), ex);
					}
				};
			}
		}

		private IQuarantinedObject GetBackupObject(long objectId)
		{
			// Creates a new browser for every lookup.
			var browser = _backupServiceFactory.CreateBackupBrowser();
			var backupObject = browser.GetObjectById(objectId);
			return backupObject;
		}
	}
}

/*
 * Base backup step that saves a scanned message only when the action configured for its engine
 * status has BackupMessage set. OnMessageScanned looks up that action through the configuration
 * provider and returns early otherwise. It then hands the message, its original copy and a
 * callback to the inherited BackupMessage. The callback fills the object being saved with the
 * engine database time, the scan status, a file name built from the subject and the email type.
 */
namespace BusinessRules.Antispam.OnScanActions
{
	using System;

	using Enterprise.Common;
	using Enterprise.Configuration.ClientHolder.Interfaces;
	using global::Scanning.Antispam;

	using QuarantineBackup.Adapters.LegacyInterop;

	using BackupServices.ClientFacade;

	using BusinessRules.Scanning;

	using Common;

	using InterceptorContext;

	public abstract class AntispamMessageBackuper : Backuper
	{
		private readonly IAntispamConfigurationProvider _antispamConfigurationProvider;

		protected AntispamMessageBackuper(IExchangeServerEnvironment serverEnvironment, IConfigurationManager configurationManager, IAntispamConfigurationProvider antispamConfigurationProvider)
			: base(serverEnvironment, configurationManager)
		{
			AdvancedGuard.CheckValuesNotNull(antispamConfigurationProvider);
			_antispamConfigurationProvider = antispamConfigurationProvider;
		}

		public void OnMessageScanned(IMessageScanContext<IAntispamMessage, AntispamScanResult> messageScanContext)
		{
			Guard.CheckNotNull(messageScanContext, "messageScanContext");

			Exchange.Scanning.Antispam.Interfaces.KasStatus status = messageScanContext.ScanResult.EngineResult.Status;

			if (!_antispamConfigurationProvider.GetActionFor(status).BackupMessage)
			{
				return;
			}

			BackupMessage(
				messageScanContext.Message,
				messageScanContext.OriginalCopy,
				(saveableObject) =>
				{
					DateTime dbCreationTime = messageScanContext.ScanResult.DataBaseInfo.GmtDateTime;
					saveableObject["EngineDatabaseCreationTime"] = dbCreationTime;

					// Uses the status captured before the lambda, the same value used for the
					// action lookup.
					saveableObject["SpamScanResult"] = status;

					saveableObject["ObjectName"] = CreateMessageFileName(messageScanContext.Message.Subject);
					saveableObject["Type"] = BackupObjectType.Email;
				});
		}
	}
}

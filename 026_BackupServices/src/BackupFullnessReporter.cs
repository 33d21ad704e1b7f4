/*
 * Scheduled task that writes a log event when the backup store's fill level falls inside a
 * configured percentage band. Execute reads the total size from the presentation layer and
 * compares it with the configured maximum storage size. If the size is reportable, it writes the
 * configured message followed by a localized explanation that gives both sizes in megabytes.
 */
using BackupServices.ClientFacade;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using QuarantineBackup.Adapters.LegacyInterop;
using IScheduledTask = Enterprise.Scheduling.ITask;

namespace BackupServices
{
	public class BackupFullnessReporter : IScheduledTask
	{
		private readonly IBackupPresentation _backupPresentation;
		private readonly IBackupConfiguration _backupConfiguration;
		private readonly IComponentLogger<BackupStoreEvent> _target;
		private readonly IResourceProvider _resourceProvider;
		private readonly BackupStoreEvent _reportedEvent;
		private readonly string _reportedMessage;
		private readonly uint _lowestReportableFillPercentage;
		private readonly uint _highestReportableFillPercentage;

		public BackupFullnessReporter(
			IBackupPresentation backupPresentation, 
			IBackupConfiguration backupConfiguration,
			IComponentLogger<BackupStoreEvent> target,
			IResourceProvider resourceProvider,
			BackupStoreEvent reportedEvent,
			string reportedMessage,
			uint lowestReportableFillPercentage,
			uint highestReportableFillPercentage)
		{
			AdvancedGuard.CheckValuesNotNull(backupPresentation, backupConfiguration, target, resourceProvider);
			// The band is half-open, lowest inclusive and highest exclusive, so lowest must be
			// strictly below highest.
			Guard.CheckTrue(lowestReportableFillPercentage < highestReportableFillPercentage, "Inconsistent values for reportable fill percentage interval.");
			Guard.CheckNotEmpty(reportedMessage, "reportedMesasage");
			
			_backupPresentation = backupPresentation;
			_backupConfiguration = backupConfiguration;
			_target = target;
			_resourceProvider = resourceProvider;
			_reportedEvent = reportedEvent;
			_reportedMessage = reportedMessage;
			_lowestReportableFillPercentage = lowestReportableFillPercentage;
			_highestReportableFillPercentage = highestReportableFillPercentage;
		}

		public void Execute(Enterprise.Common.Scheduling.TaskStartReason taskStartReason)
		{
			// Passes an empty string and no property conditions, and uses only the TotalSize of
			// the returned summary.
			var totalBackupSize = (ulong)_backupPresentation.GetBriefCollectionSummary(string.Empty, new BackupPropertyCondition[0]).TotalSize;
			
			if (!IsBackupSizeReportable(totalBackupSize))
			{
				return;
			}

			var explanationOfDecisionToReport = ExplainDecision(totalBackupSize);
			_target.Write(_reportedMessage + explanationOfDecisionToReport, _reportedEvent);
		}

		/// <summary>
		/// Has nothing to interrupt, since Execute is a single size check.
		/// </summary>
		public void TryAbort()
		{
		}

		private bool IsBackupSizeReportable(ulong backupSize)
		{
			var maxStorageSize = _backupConfiguration.MaxStorageSize;
			// A zero limit allows no percentage to be computed, so nothing is reported and
			// division by zero cannot occur.
			if (maxStorageSize == 0)
			{
				return false;
			}

			// Integer division truncates. For example, 950 MB used of 1000 MB gives 95, which is
			// reported in a 90 to 100 band, while exactly 100 is not.
			var usagePercentage = (backupSize * 100) / maxStorageSize;
			return _lowestReportableFillPercentage <= usagePercentage && usagePercentage < _highestReportableFillPercentage;
		}

		private string ExplainDecision(ulong curentBackupSize)
		{
			// Both sizes are divided by 1024 * 1024 and truncated to whole megabytes before
			// formatting.
			return string.Format(_resourceProvider.GetString_Backup_FullnessDecisionExplanation(), 
			                     _backupConfiguration.MaxStorageSize / (1024 * 1024), curentBackupSize / (1024 * 1024));
		}
	}
}

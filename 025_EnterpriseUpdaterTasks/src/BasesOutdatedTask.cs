/*
 * Scheduled task that compares the bases issue date with the current UTC time and sends one
 * notification when the age exceeds the configured threshold. TryAbort does nothing, because
 * Execute has no loop to interrupt.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Common.Scheduling;
using Enterprise.Common.Scheduling.Attributes;
using Enterprise.Configuration.Subsets.Updates;
using Enterprise.Notifications;
using Enterprise.Scheduling;
using Enterprise.Updater.Tasks.Notifications;

namespace Enterprise.Updater.Tasks
{
	public sealed class BasesOutdatedTask : ITask
	{
		private readonly IUpdateStatus _updateStatus;

		private readonly INotifier _notifier;

		private readonly TimeSpan _outdatedBasesThreshold;

		private readonly string _basesType;

		private readonly ICurrentTimeProvider _currentTimeProvider;

		private readonly IResourceProvider _resourceProvider;

		public BasesOutdatedTask(IUpdateStatus updateStatus, INotifier notifier, TimeSpan outdatedBasesThreshold, string basesType, ICurrentTimeProvider currentTimeProvider, IResourceProvider resourceProvider)
		{
			AdvancedGuard.CheckValuesNotNull(new { currentTimeProvider, updateStatus, notifier, resourceProvider, });

			_currentTimeProvider = currentTimeProvider;
			_updateStatus = updateStatus;
			_notifier = notifier;
			_outdatedBasesThreshold = outdatedBasesThreshold;
			_resourceProvider = resourceProvider;
			Guard.CheckNotEmpty(_basesType = basesType, "basesType");
		}

		#region ITask Members

		public void TryAbort()
		{
		}

		public void Execute(TaskStartReason taskStartReason)
		{
			// A missing issue date falls back to DateTime.MinValue, so bases with no recorded date
			// are reported as outdated unless the threshold is huge. For example, with a seven-day
			// threshold and bases issued ten days ago, the age is ten days and a notice is sent.
			DateTime issueDate = (_updateStatus.IssueDate ?? DateTime.MinValue).ToUniversalTime();
			TimeSpan obsolescense = _currentTimeProvider.GetCurrentUtcTime().Subtract(issueDate);
			// The comparison is strict, so an age exactly equal to the threshold does not notify.
			if (obsolescense > _outdatedBasesThreshold)
			{
				_notifier.Notify(
					new BasesOutdatedEntityProvider(_basesType, issueDate, obsolescense, _resourceProvider));
			}
		}

		#endregion
	}
}

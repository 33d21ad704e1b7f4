/*
 * Builds the notifier used to report outdated bases. When the notification subset disables
 * update-issue notices, only the product log notifier is wrapped; otherwise a NotifierFactory
 * supplied by a subclass builds the notifier from the subset and the administrator address.
 */
using System.Collections.Generic;
using Enterprise.Common;
using Enterprise.Configuration.Subsets.Notifications;
using Enterprise.Notifications;
using Enterprise.Notifications.Notifiers;

namespace Enterprise.Updater.Tasks
{
	public abstract class BasesOutdatedNotifierFactory
	{
		private readonly INotifier _productLogNotifier;

		protected BasesOutdatedNotifierFactory(INotifier productLogNotifier)
		{
			_productLogNotifier = Guard.GetNotNull(productLogNotifier, "productLogNotifier");
		}

		public INotifier Create(ISystemNotificationSubset systemNotificationSubset, string administratorEmailAddress)
		{
			AdvancedGuard.CheckValuesNotNull(new { systemNotificationSubset, administratorEmailAddress, });
			
			if (!systemNotificationSubset.NotifyAboutUpdateIssues)
			{
				return new NotifierAggregator(_productLogNotifier);
			}

			// A null factory from a subclass is treated as a contract violation rather than
			// skipped.
			NotifierFactory notifierFactory =
				Guard.GetNotNull(GetNotifierFactory(), () => new ContractViolationException("GetNotifierFactory() return null"));

			return notifierFactory.CreateNotifier(systemNotificationSubset, new List<string>(), administratorEmailAddress);
		}

		public abstract NotifierFactory GetNotifierFactory();
	}
}

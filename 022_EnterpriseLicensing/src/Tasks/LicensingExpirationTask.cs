/*
 * Sends a licensing notification when a functional license is within the configured number of days
 * of its expiration date. Outdated licenses are handled by LicensingOutdatedTask instead.
 */
using Enterprise.Common;
using Enterprise.Common.Licensing;
using Enterprise.Common.Localizing;
using Enterprise.Configuration.Subsets.Licensing;
using Enterprise.Notifications;

namespace Enterprise.Licensing.Tasks
{
	/// <summary>
	/// Notification task which send notification when licensing has soon expiration date.
	/// </summary>
	public sealed class LicensingExpirationTask : LicensingNotificationTaskBase
	{
		public LicensingExpirationTask(INotifier notifier, ILicensingSubset licensingSettings, ILicensingProvider licensingProvider, IResourceProvider resourceProvider)
            : base(notifier, licensingProvider, resourceProvider)
		{
			LicensingSettings = Guard.GetNotNull(licensingSettings, "licensingSettings");
		}

		public ILicensingSubset LicensingSettings { get; private set; }

		protected override bool ShouldSendNofication
		{
			get
			{
				// Each LicensingStatus read queries the provider again. For example, with
				// ExpirationDays 14, a functional license that has 10 days left notifies, while
				// one with 20 days left does not.
				return LicensingStatus.IsFunctional &&
					   LicensingStatus.InvalidityReason != InvalidityReason.Outdated &&
					   LicensingStatus.DaysTillExpirationDate <= LicensingSettings.ExpirationDays;
			}
		}	
	}
}

/*
 * Sends a licensing notification when the license's invalidity reason is Outdated.
 */
using Enterprise.Common;
using Enterprise.Common.Licensing;
using Enterprise.Common.Localizing;
using Enterprise.Notifications;

namespace Enterprise.Licensing.Tasks
{
	/// <summary>
	/// Class for sending notification when license is outdated.
	/// </summary>
	public sealed class LicensingOutdatedTask : LicensingNotificationTaskBase
	{
		public LicensingOutdatedTask(INotifier notifier, ILicensingProvider licensingProvider, IResourceProvider resourceProvider)
			: base(notifier, licensingProvider, resourceProvider)
		{
		}

	    protected override bool ShouldSendNofication
		{
			get
			{
				// Only the Outdated reason matches; expired but functional states are handled
				// elsewhere.
				var result = LicensingStatus.InvalidityReason == InvalidityReason.Outdated;
				return result;
			}
		}
	}
}

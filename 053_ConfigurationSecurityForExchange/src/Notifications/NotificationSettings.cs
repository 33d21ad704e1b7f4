using Enterprise.Configuration;
using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Subsets.Notifications;

namespace Configuration.SecurityForExchange.Notifications
{
	#region Subsets

	/// <summary>A notification settings subset for email protection events.</summary>
	public interface IEmailProtectionNotificationSubset : INotificationSubset
	{
		/// <summary>Gets or sets the value indicating whether send email notification to sender of object infected/filtered or not.</summary>
		[DefaultPropertyValue(true)]
		bool SendEmailToSender { get; set; }

		/// <summary>Gets or sets the value indicating whether send email notification to recipients of object infected/filtered or not.</summary>
		[DefaultPropertyValue(true)]
		bool SendEmailToRecipients { get; set; }
	}

	/// <summary>Notification settings subset with specialized notification sets.</summary>
	[ClusterStored]
	public interface INotificationListSubset
	{
		/// <summary>Gets or sets notification parameters for object processing events: infected, etc.</summary>
		IEmailProtectionNotificationSubset InfectedObjectNotificationSubset { get; set; }

		/// <summary>Gets or sets notification parameters for object processing events: corrupt, filtered, etc.</summary>
		IEmailProtectionNotificationSubset CorruptedObjectNotificationSubset { get; set; }

		/// <summary>Gets or sets notification parameters for object processing events: corrupt, filtered, etc.</summary>
		IEmailProtectionNotificationSubset ProtectedObjectNotificationSubset { get; set; }

		/// <summary>Gets or sets notification parameters for system events.</summary>
		ISystemNotificationSubset SystemNotificationSubset { get; set; }
	}
	#endregion
}

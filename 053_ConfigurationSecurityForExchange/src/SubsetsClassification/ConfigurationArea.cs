using System;
using Enterprise.Common.Localizing;

namespace Configuration.SecurityForExchange.SubsetsClassification
{
	#region Public
	/// <summary>
	/// This enumeration defines particular UI areas for the configuration subsets.
	/// </summary>
	[Flags]
	public enum ConfigurationArea
	{
		/// <summary>
		/// Hub remote protection pane.
		/// </summary>
		[LocalizationId("Protection_Hub")]
		HubProtection = 0x00000001,

		/// <summary>
		/// Mailbox local protection pane.
		/// </summary>
		[LocalizationId("Protection_MailboxAntivirusPane")]
		MailboxProtection = 0x00000002,

		/// <summary>
		/// Subset of antivirus protection settings for exclusions to be scanned.
		/// </summary>
		[LocalizationId("Protection_AntivirusExclusionSettings")]
		AntivirusProtectionExclusions = 0x00000004,

		/// <summary>
		/// Subset of updates settings.
		/// </summary>
		[LocalizationId("ImportExportConfiguration_UpdatesConfiguration")]
		Updates = 0x00000008,

        /// <summary>
        /// Subset of logging settings.
        /// </summary>
        [LocalizationId("ImportExportConfiguration_LoggingConfiguration")]
        Logging = 0x00000010,

        /// <summary>
        /// Subset of reports settings.
        /// </summary>
        [LocalizationId("ImportExportConfiguration_ReportsConfiguration")]
        Reports = 0x00000020,

        /// <summary>
        /// Subset of email notification settings.
        /// </summary>
        [LocalizationId("ImportExportConfiguration_NotificationsConfiguration")]
        Notifications = 0x00000040,

        /// <summary>
        /// Subset of kernel settings.
        /// </summary>
        [LocalizationId("ImportExportConfiguration_KernelConfiguration")]
        Kernel = 0x00000080,
	}
	#endregion
}

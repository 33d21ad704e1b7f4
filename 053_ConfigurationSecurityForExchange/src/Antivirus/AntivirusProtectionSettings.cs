using System.Diagnostics.CodeAnalysis;
using Enterprise.Common.Localizing;
using Enterprise.Configuration;
using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Subsets.Antivirus;
using Enterprise.Configuration.Subsets.Antivirus.MailboxFilter;
using Enterprise.Configuration.Subsets.Scheduling;
using Enterprise.Configuration.Subsets.Vsapi;
using Enterprise.Configuration.Validation;

namespace Configuration.SecurityForExchange.Antivirus
{
	/// <summary>Exchange 2007 VSAPI background scanning schedule type.</summary>
	public enum BackgroundScanningScheduleType
	{
		/// <summary>Background scanning only works after administrator has started it manually.</summary>
		Manually = 0,

		/// <summary>Scan mailboxes every day at the selected time.</summary>
		Daily = 1,

		/// <summary>Scan mailboxes on the selected days of the week at the selected time.</summary>
		SelectedDays = 2,

		/// <summary>Scan mailboxes on the selected day of the month at the selected time.</summary>
		Monthly = 3
	}

	/// <summary>Exchange 2007 VSAPI Exclusion rules subset.</summary>
	[ClusterStored, ObsoleteSubset]
	public interface IAntivirusExclusionSettings
	{
		/// <summary>Gets or sets the flag that indicates that archived objects should be excluded.</summary>
		/// <remarks>This parameter is from the configuration schema "public" for easier remote management.</remarks>
		[DefaultPropertyValue(false)]
		bool ExcludeArchives { get; set; }

		/// <summary>Gets or sets the flag that indicates that nesting level for archived objects has no maximum limit.</summary>
		[DefaultPropertyValue(true)]
		bool UseMaximumDepth { get; set; }

		/// <summary>Gets or sets the maximum nesting depth for archived objects that should be scanned.</summary>
		[DefaultPropertyValue(32)]
		[IntRangeValidator(LowerBound = 1, UpperBound = 128)]
		int MaximumDepth { get; set; }

		/// <summary>Gets list of the extensions that should be excluded.</summary>
		/// <remarks>This parameter is from the configuration schema "public" for easier remote management.</remarks>
		IAntivirusExcludedFileMasksSettings ExcludedFileMasks { get; set; }

        /// <summary>Gets list of the email addresses that should be excluded.</summary>
	    IAntivirusEmailExclusionListSettings ExcludedEmailAddresses { get; set; }
	}

    /// <summary>Exchange 2007 VSAPI Exclusion rules subset.</summary>
    [ClusterStored]
    public interface IAntivirusExclusionSettings2
    {
        /// <summary>Gets or sets the flag that indicates that archived objects should be excluded.</summary>
        /// <remarks>This parameter is from the configuration schema "public" for easier remote management.</remarks>
        [DefaultPropertyValue(false)]
        bool ExcludeArchives { get; set; }

        /// <summary>Gets or sets the flag that indicates that nesting level for archived objects has no maximum limit.</summary>
        [DefaultPropertyValue(true)]
        bool UseMaximumDepth { get; set; }

        /// <summary>Gets or sets the maximum nesting depth for archived objects that should be scanned.</summary>
        [DefaultPropertyValue(32)]
        [IntRangeValidator(LowerBound = 1, UpperBound = 128)]
        int MaximumDepth { get; set; }

        /// <summary>Gets list of the extensions that should be excluded.</summary>
        /// <remarks>This parameter is from the configuration schema "public" for easier remote management.</remarks>
        IAntivirusExcludedFileMasksSettings ExcludedFileMasks { get; set; }

        /// <summary>Gets list of the email addresses that should be excluded.</summary>
        IAntivirusUserScanExclusions ExcludedEmailAddresses { get; set; }
    }

    /// <summary>Exchange 2007 VSAPI Exclusion rules subset.</summary>
    [ClusterStored]
    public interface IAntivirusExclusionSettings3
    {
        /// <summary>Gets or sets the flag that indicates that archived objects should be excluded.</summary>
        /// <remarks>This parameter is from the configuration schema "public" for easier remote management.</remarks>
        [DefaultPropertyValue(false)]
        bool ExcludeArchives { get; set; }

        /// <summary>Gets or sets the flag that indicates that nesting level for archived objects has no maximum limit.</summary>
        [DefaultPropertyValue(true)]
        bool UseMaximumDepth { get; set; }

        /// <summary>Gets or sets the maximum nesting depth for archived objects that should be scanned.</summary>
        [DefaultPropertyValue(32)]
        [IntRangeValidator(LowerBound = 1, UpperBound = 128)]
        int MaximumDepth { get; set; }

        /// <summary>Gets list of the extensions that should be excluded.</summary>
        /// <remarks>This parameter is from the configuration schema "public" for easier remote management.</remarks>
        IAntivirusExcludedFileMasksSettings ExcludedFileMasks { get; set; }

        /// <summary>Gets list of the scan items that should be excluded.</summary>
        IAntivirusItemScanExclusions ExcludedEmailAddresses { get; set; }
    }

	#region Vsapi Settings

	/// <summary>Exchange 2007 VSAPI background scanning schedule settings.</summary>
	[ClusterStored, SuppressMessage("Microsoft.Design", "CA1035:ICollectionImplementationsHaveStronglyTypedMembers")]
	public interface IVsapiBackgroundScanningScheduleSettings
	{
		/// <summary>Gets or sets the type of the schedule.</summary>
		[DefaultPropertyValue(BackgroundScanningScheduleType.Manually)]
		BackgroundScanningScheduleType Type { get; set; }

		/// <summary>Gets the schedule settings that is necessary when <see cref="Type"/> equals <see cref="BackgroundScanningScheduleType.Daily"/>.</summary>
		IEveryDaySchedule EveryDaySchedule { get; set; }

		/// <summary>Gets the schedule settings that is necessary when <see cref="Type"/> equals <see cref="BackgroundScanningScheduleType.SelectedDays"/>.</summary>
		IDaysOfWeekSchedule SelectedDaysSchedule { get; set; }

		/// <summary>Gets the schedule settings that is necessary when <see cref="Type"/> equals <see cref="BackgroundScanningScheduleType.Monthly"/>.</summary>
		IMonthlySchedule MonthlySchedule { get; set; }
	}

	#region Schedule Stop Settings.
	/// <summary>Settings for the VSAPI Background scanning stop interval option</summary>
	[ClusterStored]
	public interface IVsapiScanningSettings
	{
		/// <summary>Gets or sets the flag that indicates that background scanning should be stopped if is takes more time than <see cref="StoppingInterval"/>.</summary>
		[DefaultPropertyValue(false)]
		bool EnableStopping { get; set; }

		/// <summary>Gets or sets the interval in hours.</summary>
		[DefaultPropertyValue(3)]
		[IntRangeValidator(LowerBound = 1, UpperBound = 48)]
		int StoppingInterval { get; set; }

		/// <summary>Gets or sets the flag that indicates if background scanning is enabled.</summary>
		[DefaultPropertyValue(true)]
		bool Enabled { get; set; }

		/// <summary>Gets or sets the flag that indicates if scanning should skip messages without any attachments.</summary>
		[DefaultPropertyValue(false)]
		bool BackgroundScanningAttachmentMessagesOnly { get; set; }
		
	    #endregion
	}
		#endregion

	#region VSAPI access rights

	/// <summary>Subset of the registry values that store VSAPI options.</summary>
	[RegistryStored(StorageName = @"System\CurrentControlSet\Services\MSExchangeIS\VirusScan")]
	public interface IVsapiSubset
	{
		/// <summary>Gets or sets the flag that indicates if virus scanning in the Microsoft Exchange Information Store is enabled or disabled.</summary>
		bool Enabled { get; set; }

		/// <summary>Gets or sets the flag that indicates if scanning should skip messages without any attachments.</summary>
		bool BackgroundScanningAttachmentMessagesOnly { get; set; }

		/// <summary>Gets or sets the number of threads that VSAPI should use to perform scanning.</summary>
		int ScanningThreads { get; set; }
	}

	/// <summary>Additional exclusion parameter for the Mailbox Antivirus's background scnning.</summary>
	[ClusterStored]
	public interface IVsapiBackgroundScanningLowerAgeLimitSettings
	{
		/// <summary>Gets or sets the flag that indicates a time range.</summary>
		[DefaultPropertyValue(false)]
		bool Enabled { get; set; }

		/// <summary>Gets or sets the lower age limit.</summary>
		/// <remarks>The valid value range is 1 to 364 (inclusively). Upper bound is 365 - 1, because
		/// the default time range is 1 year. So the admin could not define the value itself - the background scan will be stopped
		/// too early without starting scanning.</remarks>
		[DefaultPropertyValue(3)]
		[IntRangeValidator(LowerBound = 1, UpperBound = 364)]
		int DayCount { get; set; }
	}
	#endregion

    /// <summary>Settings on how mailbox scanning is enabled, depending on DAG.</summary>
    [ExplicitlyStored]
    public interface IMailboxClusteringModeSubset
    {
        /// <summary>Whether the product is a member of a group conisting of more than 1 computer (DAG).</summary>
        bool IsDagGroupMember { get; set; }
    }
}

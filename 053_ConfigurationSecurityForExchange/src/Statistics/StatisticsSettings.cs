using System.Collections.Generic;
using System.Runtime.InteropServices;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Configuration;
using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Subsets.Scheduling;
using Enterprise.Configuration.Subsets.Statistics;
using Enterprise.Configuration.Validation;

namespace Configuration.SecurityForExchange.Statistics
{
	#region Public

	/// <summary>The type of the report.</summary>
	[ComVisible(true)]
	public enum ReportType
	{
		/// <summary>Antivirus for mailbox.</summary>
        [LocalizationId("Report_AntivirusForMailbox")]
        AntivirusForMailbox = 0,

		/// <summary>Antivirus.</summary>
		[LocalizationId("Report_Antivirus")]
		Antivirus = 1,
		/// <summary>Email antivirus for transport.</summary>
		[LocalizationId("Report_AntivirusForTransport")]
		AntivirusForTransport = 2,
		/// <summary>Antispam report.</summary>
		[LocalizationId("Report_Antispam")]
		Antispam = 3,
		/// <summary>A predefined (scheduled) report: its page fixes the type (the console's report pages).</summary>
		[LocalizationId("Report_Report")]
		PredefinedReport = 4,
		/// <summary>Report by sender (listed by the console's report pages; no builder makes it).</summary>
		[LocalizationId("Report_ReportBySender")]
		ReportBySender = 5
	}

	/// <summary>Period of information in the report.</summary>
	[ComVisible(true)]
	public enum ReportTimeFrameLength
	{
		/// <summary>Report should include information for the last day.</summary>
		[LocalizationId("Report_LastDay")]
		Day = 0,
		/// <summary>Report should include information for the last week.</summary>
		[LocalizationId("Report_LastWeek")]
		Week = 1,
		/// <summary>Report should include information for the last month.</summary>
		[LocalizationId("Report_LastMonth")]
		Month = 2
	}

	/// <summary>Period of statistics information stored in the database.</summary>
	public enum StatisticsStorageDurationUnit
	{
		/// <summary>Store statistics for number of years.</summary>
		[LocalizationId("Statistics_Years")]
		Year,
		/// <summary>Store statistics for number of months.</summary>
		[LocalizationId("Statistics_Months")]
		Month,
		/// <summary>Store statistics for number of weeks.</summary>
		[LocalizationId("Statistics_Weeks")]
		Week,
		/// <summary>Store statistics for number of days.</summary>
		[LocalizationId("Statistics_Days")]
		Day
	}

	/// <summary>The level of report details.</summary>
	[ComVisible(true)]
	public enum ReportDetalization
	{
		/// <summary>Standard.</summary>
		[LocalizationId("Report_Standard")]
		Standard = 0,
		/// <summary>Detailed.</summary>
		[LocalizationId("Report_Detailed")]
		Detailed = 1
	}
	#endregion

	#region Subsets

	/// <summary>Common interface for template and report descriptor configuration subsets.</summary>
	public interface IReportTemplateConfigurationSubset
	{
		/// <summary>Gets or sets the name of the report.</summary>
		[DefaultPropertyValue("")]
		string Name { get; set; }

		/// <summary>Gets or sets the detail level of the report.</summary>
		[DefaultPropertyValue(ReportDetalization.Standard)]
		ReportDetalization Detalization { get; set; }

		/// <summary>Gets or sets the period that is used to collect information.</summary>
		[DefaultPropertyValue(ReportTimeFrameLength.Day)]
		ReportTimeFrameLength TimeFrameLength { get; set; }

		/// <summary>Gets or sets the flag that indicates that administrator of the organization should receive the report or not.</summary>
		[DefaultPropertyValue(false)]
		bool SendToAdministrator { get; set; }

		/// <summary>Gets or sets the flag that indicates that contact persons should receive the report or not.</summary>
		[DefaultPropertyValue(false)]
		bool SendToCustomNotificationList { get; set; }

		/// <summary>Gets or sets the email addresses of the mailboxes that should receive the report.</summary>
		[DefaultPropertyValue("")]
		string CustomNotificationList { get; set; }

		/// <summary>Gets or sets the hostname of the system that should generate report.</summary>
		[DefaultPropertyValue("")]
		string ReportGenerationServerHostName { get; set; }
	}

	/// <summary>
	/// Report that is stored in the template.
	/// </summary>
	/// <remarks>
	/// This interface is inherited from ONE interface instead of many, because exposing
	/// different configuration subsets to one class holds the risk
	/// of conflicts.
	/// </remarks>
	public interface IScheduledReportTemplateSubset : IReportTemplateConfigurationSubset
	{
		/// <summary>Gets or sets the flag that indicates that the report should be generated and sent by the schedule.</summary>
		bool PerformScheduledGeneration { get; set; }

		/// <summary>Gets or sets the type of the schedule that should be used to generate report (daily, weekly, monthly).</summary>
		[DefaultPropertyValue(StatisticsScheduleType.Daily)]
		StatisticsScheduleType ScheduleType { get; set; }

		/// <summary>Gets or sets the settings for the daily schedule.</summary>
		IEveryDaySchedule DailySchedule { get; set; }

		/// <summary>Gets or sets the settings for the weekly schedule.</summary>
		IWeeklySchedule WeeklySchedule { get; set; }

		/// <summary>Gets or sets the settings for the monthly schedule.</summary>
		IMonthlySchedule MonthlySchedule { get; set; }
	}

	/// <summary>Specific report template that allows to specify report type.</summary>
	[ClusterStored]
	public interface IQuickReportTemplateSubset : IReportTemplateConfigurationSubset
	{
		/// <summary>Gets or sets the report type.</summary>
		[DefaultPropertyValue(ReportType.AntivirusForMailbox)]
		ReportType ReportType { get; set; }
	}

	/// <summary>An interface that is used to provide list of <see cref="ReportDescriptor"/> that are stored.</summary>
	[FileStored]
	public interface IReportStorageRegistrySubset
	{
		/// <summary>Gets or sets the collection of report descriptors.</summary>
		ICollection<ReportDescriptor> Reports { get; set; }
	}

	/// <summary>A common interface for the <see cref="IReportStorageRegistrySubset"/>.</summary>
	public interface IReportStorageRegistrySubsetBase
	{
		/// <summary>Gets the collection of report descriptors.</summary>
		ICollection<ReportDescriptor> Reports { get; set; }
	}

	/// <summary>Statistics storage settings subset.</summary>
	[ClusterStored]
	public interface IStatisticsSubset
	{
		/// <summary>Gets or sets the flag that indicates that the statistics should be stored in the database.</summary>
		/// <remarks>By default (this is the value returned when subset is being created for the first time) statistics storage in the database is enabled.</remarks>
		[DefaultPropertyValue(true)]
		bool StoreStatistics { get; set; }

		/// <summary>Gets or sets the duration for the statistics storage.</summary>
		[DefaultPropertyValue(1)]
		[IntRangeValidator(LowerBound = 1, UpperBound = 999)]
		int StorageDuration { get; set; }

		/// <summary>Gets or sets the units that are used for the statistics storage duration.</summary>
		[DefaultPropertyValue(StatisticsStorageDurationUnit.Year)]
		StatisticsStorageDurationUnit StorageDurationUnit { get; set; }
	}
	#endregion
}

/*
 * Builds a single on-demand report from QuickReportSettings. It checks the start time, picks one
 * of six injected templates by report type and detail level, and builds the report forward from
 * the given start. It then stores the report in the report storage and passes it to the sender for
 * delivery. The constructor null-checks the templates, the storage and the sender, and they stay
 * fixed for the builder's lifetime.
 */
using System;
using System.Globalization;

using Common.Statistics;
using Enterprise.Common;
using Configuration.SecurityForExchange.Statistics;
using Statistics.Reports;
using Statistics.Reports.Storage;

namespace Statistics
{
	public class QuickReportBuilder : IReportGenerator
	{
		#region Fields

		private readonly IReportStorage _sink;
		private readonly IReportTemplate _antivirusForMailboxStandardTemplate;
		private readonly IReportTemplate _antivirusForMailboxDetailedTemplate;
		private readonly IReportTemplate _antivirusForTransportStandardTemplate;
		private readonly IReportTemplate _antivirusForTransportDetailedTemplate;
		private readonly IReportTemplate _antispamStandardTemplate;
		private readonly IReportTemplate _antispamDetailedTemplate;
		private readonly IReportSender _sender;
		#endregion

		#region Constructors

		public QuickReportBuilder(
			IReportTemplate antivirusForMailboxStandardTemplate,
			IReportTemplate antivirusForMailboxDetailedTemplate,
			IReportTemplate antivirusForTransportStandardTemplate,
			IReportTemplate antivirusForTransportDetailedTemplate,
			IReportTemplate antispamStandardTemplate,
			IReportTemplate antispamDetailedTemplate,
			IReportStorage sink,
			IReportSender sender)
		{
			// The dependencies are packed into one anonymous object so that a single guard call
			// can check all of them for null.
			AdvancedGuard.CheckValuesNotNull(
				new
				{
					antivirusForMailboxStandardTemplate,
					antivirusForMailboxDetailedTemplate,
					antivirusForTransportStandardTemplate,
					antivirusForTransportDetailedTemplate,
					antispamStandardTemplate,
					antispamDetailedTemplate,
					sender,
					sink
				});

			_antivirusForMailboxStandardTemplate = antivirusForMailboxStandardTemplate;
			_antivirusForMailboxDetailedTemplate = antivirusForMailboxDetailedTemplate;
			_antivirusForTransportStandardTemplate = antivirusForTransportStandardTemplate;
			_antivirusForTransportDetailedTemplate = antivirusForTransportDetailedTemplate;
			_antispamStandardTemplate = antispamStandardTemplate;
			_antispamDetailedTemplate = antispamDetailedTemplate;
			_sender = sender;
			_sink = sink;
		}
		#endregion

		public void Build(
			QuickReportSettings settings)
		{
			// The start time is validated before any template is resolved. A rejected value throws
			// ArgumentOutOfRangeException naming "settings".
			Guard.CheckTrue(
				ReportGeneratorChecks.IsStartTimeValid(settings.TimeFrameStart),
				() => new ArgumentOutOfRangeException("settings", "settings.TimeFrameStart has invalid value"));

			// The report uses Forward resolution from the caller's start time, while the scheduled
			// ReportBuilderTask uses Backward resolution from the current time.
			var report = ResolveTemplate(settings).Build(
				settings.Name, GetUtcTimeFrameStart(settings.TimeFrameStart), TimeFrameResolutionDirection.Forward, settings.Detalization, settings.TimeFrameLength);

			// The report is stored before it is sent: if storage throws, nothing is sent, and if
			// sending fails, the stored copy remains.
			_sink.Add(report, settings.Detalization, settings.TimeFrameLength);

			_sender.SendReport(report, settings.Detalization, settings.SendToAdministrator, settings.SendToCustomNotificationList, settings.CustomNotificationList);
		}

		private IReportTemplate ResolveTemplate(
			QuickReportSettings settings)
		{
			// AntivirusForMailbox and Antivirus share the mailbox templates. For every listed
			// type, any detail level other than Standard selects the detailed template.
			switch (settings.Type)
			{
				case ReportType.AntivirusForMailbox:
				case ReportType.Antivirus:
					return settings.Detalization == ReportDetalization.Standard
						? _antivirusForMailboxStandardTemplate
						: _antivirusForMailboxDetailedTemplate;
				case ReportType.AntivirusForTransport:
					return settings.Detalization == ReportDetalization.Standard
						? _antivirusForTransportStandardTemplate
						: _antivirusForTransportDetailedTemplate;
				case ReportType.Antispam:
					return settings.Detalization == ReportDetalization.Standard
						? _antispamStandardTemplate
						: _antispamDetailedTemplate;
				// A report type not listed above throws InvalidOperationException, so a new
				// ReportType value needs its own case here.
				default:
					throw new InvalidOperationException(
						string.Format(CultureInfo.InvariantCulture, "Unknown quick report type {0}", settings.Type));
			}
		}

		/// <summary>
		/// The clock value is relabelled as UTC without converting it, so 08:00 with an unspecified
		/// kind becomes 08:00 at offset zero. A Local or Utc value throws ArgumentException
		/// instead.
		/// </summary>
		private static DateTimeOffset GetUtcTimeFrameStart(
			DateTime unspecifiedDateTime)
		{
			Guard.CheckTrue(
				unspecifiedDateTime.Kind == DateTimeKind.Unspecified,
				() => new ArgumentException("unspecifiedDateTime must have its kind being DateTimeKind.Unspecifed"));

			return new DateTimeOffset(DateTime.SpecifyKind(unspecifiedDateTime, DateTimeKind.Utc));
		}
	}
}

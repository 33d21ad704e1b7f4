/*
 * A scheduled task that builds, stores and sends one configured report each time it runs. Execute
 * first decides whether this server should produce the report. It then picks the standard or
 * detailed template from the configuration, builds the report backward from the current UTC time
 * under a generated full name, adds it to storage and passes it to the sender. TryAbort does
 * nothing, so a running Execute is not interrupted.
 */
using Common.Statistics;
using Common;
using Configuration.SecurityForExchange.Statistics;
using Enterprise.Common;
using Enterprise.Scheduling;
using Enterprise.Common.Scheduling;
using Statistics.Reports;
using Statistics.Reports.Storage;

namespace Statistics
{
	public class ReportBuilderTask : ITask
	{
		private readonly IReportStorage _sink;
		private readonly IReportTemplate _standardTemplate;
		private readonly IReportTemplate _detailedTemplate;
		private readonly IReportTemplateConfigurationSubset _configuration;
		private readonly IReportSender _sender;
		private readonly IReportFullNameGenerator _reportFullNameGenerator;
		private readonly ReportType _reportType;
		private readonly ICurrentTimeProvider _currentTimeProvider;
		private readonly IExchangeServerEnvironment _exchangeServerEnvironment;

		public ReportBuilderTask(
			IReportTemplate standardTemplate,
			IReportTemplate detailedTemplate,
			IReportStorage sink,
			IReportTemplateConfigurationSubset configuration,
			IReportSender sender,
			IReportFullNameGenerator reportFullNameGenerator,
			ReportType reportType,
			ICurrentTimeProvider currentTimeProvider,
			IExchangeServerEnvironment exchangeServerEnvironment)
		{
			// reportType is an enum value, so it cannot be null and is left out of the check.
			AdvancedGuard.CheckValuesNotNull(
				new
				{
					currentTimeProvider,
					sink,
					standardTemplate,
					detailedTemplate,
					configuration,
					sender,
					reportFullNameGenerator,
					exchangeServerEnvironment,
				});

			_sink = sink;
			_standardTemplate = standardTemplate;
			_detailedTemplate = detailedTemplate;
			_configuration = configuration;
			_sender = sender;
			_reportFullNameGenerator = reportFullNameGenerator;
			_reportType = reportType;
			_currentTimeProvider = currentTimeProvider;
			_exchangeServerEnvironment = exchangeServerEnvironment;
		}

		#region ITask Members

		public void Execute(TaskStartReason taskStartReason)
		{
			// When this server should not generate the report, the method returns without
			// building, storing or sending anything.
			if (!this.IsReportShouldBeGenerated())
			{
				return;
		}
				
			// Any detail level other than Standard selects the detailed template.
			var report = _configuration.Detalization == ReportDetalization.Standard ? _standardTemplate : _detailedTemplate;
			// The time frame is resolved Backward from the current UTC time, unlike the quick
			// report, which uses Forward from a fixed start.
			var generatedReport = report.Build(
				_reportFullNameGenerator.GenerateReportFullName(_configuration.Name, _reportType, _configuration.Detalization),
				_currentTimeProvider.GetCurrentUtcTime(),
				TimeFrameResolutionDirection.Backward,
				_configuration.Detalization, 
				_configuration.TimeFrameLength);

			// The report is stored before it is sent, so a storage failure prevents sending.
			_sink.Add(generatedReport, _configuration.Detalization, _configuration.TimeFrameLength);

			_sender.SendReport(
				generatedReport, _configuration.Detalization, _configuration.SendToAdministrator, _configuration.SendToCustomNotificationList, _configuration.CustomNotificationList);
		}

		public void TryAbort()
		{
		}

		private bool IsReportShouldBeGenerated()
		{
			// Without a DAG cluster, every server generates the report. With one, only the server
			// whose host name equals the configured name, in a case-sensitive string comparison,
			// does: configured "A" on server "B" gives false.
			return (!_exchangeServerEnvironment.DagClusterInformation.IsPresent || _configuration.ReportGenerationServerHostName == _exchangeServerEnvironment.ServerHostName);
		}
		#endregion
	}
}

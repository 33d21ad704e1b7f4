/*
 * Whenever any of four report template configuration subsets is being updated, it is given the
 * report-generation server host name. The constructor subscribes the same handler to the updating
 * event of each subset type. The host name is captured once at construction and is not re-read
 * afterwards.
 */
using Enterprise.Common;
using Enterprise.Configuration;
using Enterprise.Configuration.UpdateNotifications;

using Configuration.SecurityForExchange.Statistics;

namespace Statistics.Reports
{
	public class ReportTemplateConfigurationSubsetInitializer
	{
		private readonly string _serverHostName;

		public ReportTemplateConfigurationSubsetInitializer(string serverHostName,
			ISubsetUpdatedEventSource subsetUpdatedEventSource)
		{
			AdvancedGuard.CheckValuesNotNull(serverHostName, subsetUpdatedEventSource);

			_serverHostName = serverHostName;

			// One subscription per template subset type; a subset type left out here would keep
			// whatever host name it already had.
			subsetUpdatedEventSource.SubscribeToSubsetUpdatingEvent<IAntispamReportTemplateSubset>(
				InitializeReportTemplateConfiguration);
			subsetUpdatedEventSource.SubscribeToSubsetUpdatingEvent<IAntivirusForMailboxReportTemplateSubset>(
				InitializeReportTemplateConfiguration);
			subsetUpdatedEventSource.SubscribeToSubsetUpdatingEvent<IAntivirusForTransportReportTemplateSubset>(
				InitializeReportTemplateConfiguration);
			subsetUpdatedEventSource.SubscribeToSubsetUpdatingEvent<IAntivirusReportTemplateSubset>(
				InitializeReportTemplateConfiguration);
		}

		private void InitializeReportTemplateConfiguration(IReportTemplateConfigurationSubset reportConfiguration)
		{
			reportConfiguration.ReportGenerationServerHostName = _serverHostName;
		}
	}
}

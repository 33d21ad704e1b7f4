/*
 * A detailed antivirus report model: its public constructor turns the given source into a filter
 * with MakeFilter and passes it to the base together with the data and parameters.
 */
using BusinessRules.Antivirus;

namespace Statistics.Reports.Model
{
	public class AntivirusDetailedReportModel : StatisticsReportModelBase
	{
		#region Constructors

		public AntivirusDetailedReportModel(
			ScanResultReportStatisticsData reportStatisticsData, StatisticsReportModelBaseParameters parameters, AntivirusStatisticsElementSource source)
			: base(reportStatisticsData, parameters, source.MakeFilter())
		{
		}

		protected AntivirusDetailedReportModel()
		{
		}
		#endregion
	}
}

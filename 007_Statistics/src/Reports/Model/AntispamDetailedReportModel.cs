/*
 * A detailed antispam report model that adds nothing to StatisticsReportModelBase.
 */
namespace Statistics.Reports.Model
{
	public class AntispamDetailedReportModel : StatisticsReportModelBase
	{
		#region Constructors

		/// <summary>
		/// Protected so that derived types can construct it without statistics data.
		/// </summary>
		protected AntispamDetailedReportModel()
		{
		}

		public AntispamDetailedReportModel(
			ScanResultReportStatisticsData reportStatisticsData, StatisticsReportModelBaseParameters parameters)
			: base(reportStatisticsData, parameters)
		{
		}
		#endregion
	}
}

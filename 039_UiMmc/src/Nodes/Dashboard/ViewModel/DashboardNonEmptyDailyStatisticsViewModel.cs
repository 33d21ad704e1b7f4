/*
 * A day's statistics view model for the non-empty case, adding nothing and passing the verdict
 * statistics, date label and maximum daily total straight to its base.
 */
using Common.Dashboard;

namespace Ui.Mmc.Nodes.Dashboard.ViewModel
{
	/// <summary>
	/// Represents statistics for certain date.
	/// </summary>
	public class DashboardNonEmptyDailyStatisticsViewModel : DashboardDailyStatisticsViewModel
	{
		public DashboardNonEmptyDailyStatisticsViewModel(
			VerdictStatistics verdictStatistics,
			string date,
			ulong maximumDailyTotal)
			: base(verdictStatistics, date, maximumDailyTotal)
		{
		}
	}
}

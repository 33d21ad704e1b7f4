/*
 * Holds the dashboard's three component panels (mailbox antivirus, transport antivirus and
 * antispam) and a command that runs the supplied reports-pane action. The panels start unset and
 * are replaced as a set each time PropagateStatisticsDetails is called. Each replacement raises a
 * property-change notification through the base class so that bound views refresh. Labels come
 * from the resource provider, and dates are formatted with the stored DateTimeFormatInfo.
 */
using System;
using System.Globalization;
using System.Windows.Input;
using Common.Dashboard;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Ui.Mmc.Nodes.Dashboard.ViewModel
{
	public class DashboardStatisticsViewModel : ViewModelBase
	{
		public DashboardStatisticsViewModel(IResourceProvider resourceProvider, DateTimeFormatInfo dateTimeFormatInfo, Action reportsPaneActivator)
			: base()
		{
			// Only the resource provider and the format info are checked here.
			AdvancedGuard.CheckValuesNotNull(new { resourceProvider, dateTimeFormatInfo });

			_resourceProvider = resourceProvider;
			_dateTimeFormatInfo = dateTimeFormatInfo;
			
			ActivateReportsPane = new CommandSkeleton(reportsPaneActivator);
		}

		public DashboardComponentStatisticsViewModel MailboxAntivirusStatistics
		{
			get { return _mailboxAntivirusStatistics; }
			// The panel is replaced as a whole object rather than changed in place, so this
			// notification is the only signal of new data.
			private set { _mailboxAntivirusStatistics = value; InvokePropertyChanged(() => MailboxAntivirusStatistics); }
		}

		public DashboardComponentStatisticsViewModel TransportAntivirusStatistics
		{
			get { return _transportAntivirusStatistics; }
			private set { _transportAntivirusStatistics = value; InvokePropertyChanged(() => TransportAntivirusStatistics); }
		}

		public DashboardComponentStatisticsViewModel AntispamStatistics
		{
			get { return _antispamStatistics; }
			private set { _antispamStatistics = value; InvokePropertyChanged(() => AntispamStatistics); }
		}

		public ICommand ActivateReportsPane { get; private set; }

		/// <summary>
		/// Rebuilds all three panels from the latest statistics and deployment states. Each panel
		/// computes its strings eagerly, so this call does all the formatting work.
		/// </summary>
		public void PropagateStatisticsDetails(StatisticsDetails statisticsDetails, ProductDeploymentDetails deploymentDetails, string mailboxStatisticsSource)
		{
			// The mailbox header is a format string filled with mailboxStatisticsSource. Its total
			// is labelled as an object count, while the other two panels use an email count.
			MailboxAntivirusStatistics = new DashboardComponentStatisticsViewModel(
				string.Format(_resourceProvider.GetString_Dasboard_MailboxAntivirusStatisticsHeader(), mailboxStatisticsSource), deploymentDetails.MailboxAntivirusState, _resourceProvider.GetString_Dashboard_TotalObjectCount(),
				_resourceProvider.GetString_Dashboard_VerdictVarietyVirus(), _resourceProvider.GetString_Dashboard_VerdictVarietyNotVirus(), statisticsDetails.MailboxAntivirusStatistics, _dateTimeFormatInfo);
			TransportAntivirusStatistics = new DashboardComponentStatisticsViewModel(
				_resourceProvider.GetString_Dasboard_TransportAntivirusStatisticsHeader(), deploymentDetails.TransportAntivirusState, _resourceProvider.GetString_Dashboard_TotalEmailCount(), 
				_resourceProvider.GetString_Dashboard_VerdictVarietyVirus(), _resourceProvider.GetString_Dashboard_VerdictVarietyNotVirus(), statisticsDetails.TransportAntivirusStatistics, _dateTimeFormatInfo);
			// Antispam uses spam and not-spam labels, and it reads its dated entries from the
			// nested antispam details rather than from a direct property.
			AntispamStatistics = new DashboardComponentStatisticsViewModel(
				_resourceProvider.GetString_Dasboard_AntispamStatisticsHeader(), deploymentDetails.AntispamState, _resourceProvider.GetString_Dashboard_TotalEmailCount(), 
				_resourceProvider.GetString_Dashboard_VerdictVarietySpam(), _resourceProvider.GetString_Dashboard_VerdictVarietyNotSpam(), statisticsDetails.AntispamStatisticsDetails.DatedVerdictStatistics, _dateTimeFormatInfo);
		}

		/// <summary>
		/// Kept so that later PropagateStatisticsDetails calls can fetch localized labels and
		/// format dates.
		/// </summary>
		private readonly IResourceProvider _resourceProvider;
		private readonly DateTimeFormatInfo _dateTimeFormatInfo;

		private DashboardComponentStatisticsViewModel _mailboxAntivirusStatistics;
		private DashboardComponentStatisticsViewModel _transportAntivirusStatistics;
		private DashboardComponentStatisticsViewModel _antispamStatistics;
	}
}

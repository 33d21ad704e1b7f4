/*
 * Builds a fully populated dashboard view model from fixed sample data, for use at design time
 * instead of a live server. A dummy data provider serializes its preset deployment, licensing,
 * update and statistics values to XML. The view model deserializes that XML with the same
 * serializer provider, so the sample takes the same round trip as real data. A job executer and a
 * synchronization context that both run work inline let the load finish before the model is
 * returned. Every public property builds a new view model on each access.
 */
using System;
using System.Globalization;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Licensing;
using Enterprise.Common.Threading;
using Enterprise.Common.XmlSerialization;
using Enterprise.Configuration.Subsets.DeploymentInformation;
using Enterprise.Ui.Mmc.Presentation.ResultPane;
using Ui.Mmc.Nodes.Dashboard.ViewModel;
using IResourceProvider = Enterprise.Common.Localizing.IResourceProvider;

namespace Ui.Mmc.Nodes.Dashboard.ViewModel
{
	/// <summary>
	/// Dashboard design time tools.
	/// </summary>
	static class DashboardDesignTime
	{
		/// <summary>
		/// One specific culture drives both the resource lookups and the date format handed to the
		/// view model, so texts and dates in the sample agree.
		/// </summary>
		private static readonly CultureInfo UiCulture = CultureInfo.CreateSpecificCulture("ru");

		/// <summary>
		/// Lookups go through the exception-suppressing wrapper below, so a failing lookup yields
		/// its error message as text instead of throwing.
		/// </summary>
		private static readonly IResourceProvider ResourceProvider =
			new ExceptionSuppressingResourceProvider(
				((Enterprise.Common.Localizing.ResourceProviderFactoryAggregator)new StringResources.StringResourcesProviderFactory()).CreateResourceProvider(UiCulture));
		
		/// <summary>
		/// Shared by the dummy provider, which serializes with it, and by the view model, which
		/// deserializes with it.
		/// </summary>
		private static readonly IXmlSerializerProvider XmlSerializerProvider =
			new XmlSerializersCache(new RunTimeGenerationXmlSerializerProvider());

		/// <summary>
		/// Handed to the view model, which passes it on to the issue-date view models of the
		/// database update statuses.
		/// </summary>
		private static readonly ICurrentTimeProvider currentTimeProvider = new CurrentTimeProvider();

		public static DashboardViewModel Dashboard
		{
			get
			{
				// Runs queued jobs at once on the calling thread and runs only the first delayed
				// job ever handed to it; the same instance is also given to the periodic triggerer
				// below.
				var jobExecuter = new OnceDoingJobExecuter();
				// Runs posted and sent actions immediately on the calling thread, so results
				// posted back by the load are applied before this getter returns.
				var synchronizationContext = new InplaceSynchronizationContext();

				// The sample covers several cases: a virtual server, an invalid licence, one
				// update with no result code and one with an error code, and seven default daily
				// entries next to the dated statistics. None of the three component states is
				// Unavailable, so all three components stay visible.
				var dashboardViewModel = new DashboardViewModel(
					ResourceProvider,
					XmlSerializerProvider,
					UiCulture.DateTimeFormat,
					currentTimeProvider,
					new DashboardDummyDataProvider
					{
						DeploymentDetails = new Common.Dashboard.ProductDeploymentDetails(
							"main-exchange.domain-with-long-name.com",
							"Virtual server",
							string.Empty,
							Common.MailboxConfigurationType.Virtual,
							Common.Dashboard.ProductComponentState.Enabled,
							Common.Dashboard.ProductComponentState.InstalledAndTurnedOff,
							Common.Dashboard.ProductComponentState.NotSupported),

						LicensingDetails = new Common.Dashboard.LicensingDetails(
							false,
							FunctionalityLevel.FunctionWithoutUpdates,
							InvalidityReason.Expired,
							new DateTime(2001, 9, 21),
							true,
							1200,
							Common.Dashboard.AdditionalLicenseStatus.None),

						DatabaseUpdateStatuses = new[]
						{
							new Common.Dashboard.DatabaseUpdateStatus(
								Common.Dashboard.DatabaseType.AntivirusUpdates,
								true,
								null,
								new DateTime(2011, 9, 21, 23, 30, 0),
								new DateTime(2011, 9, 21, 23, 0, 0),
								32503040),
							new Common.Dashboard.DatabaseUpdateStatus(
								Common.Dashboard.DatabaseType.AntispamUpdates,
								false,
								Enterprise.Configuration.Subsets.Updates.ResultCode.InternalError,
								new DateTime(2011, 9, 21, 23, 45, 0),
								new DateTime(2011, 9, 21, 23, 15, 0),
								43402030),
						},

						StatisticsDetails = new Common.Dashboard.StatisticsDetails(
							Enumerable.Repeat(new Common.Dashboard.DatedVerdictStatistics(), 7).ToList(),
							new[]
							{
								new Common.Dashboard.DatedVerdictStatistics(new DateTime(2011, 3, 20), new Common.Dashboard.VerdictStatistics(1450, 700, 50, 200)),
								new Common.Dashboard.DatedVerdictStatistics(new DateTime(2011, 3, 21), new Common.Dashboard.VerdictStatistics(2300, 40, 150, 1200)),
								new Common.Dashboard.DatedVerdictStatistics(new DateTime(2011, 3, 22), new Common.Dashboard.VerdictStatistics(3750, 234, 690, 74)),
								new Common.Dashboard.DatedVerdictStatistics(new DateTime(2011, 3, 23), new Common.Dashboard.VerdictStatistics(1134, 456, 432, 234)),
								new Common.Dashboard.DatedVerdictStatistics(new DateTime(2011, 3, 24), new Common.Dashboard.VerdictStatistics(950, 100, 500, 14)),
								new Common.Dashboard.DatedVerdictStatistics(new DateTime(2011, 3, 25), new Common.Dashboard.VerdictStatistics(350, 30, 35, 140)),
								new Common.Dashboard.DatedVerdictStatistics(new DateTime(2011, 3, 26), new Common.Dashboard.VerdictStatistics(2944, 323, 1342, 854))
							}.ToList(),
							new Common.Dashboard.AntispamStatisticsDetails(
								new[]
								{
									new Common.Dashboard.DatedVerdictStatistics(new DateTime(2011, 3, 20), new Common.Dashboard.VerdictStatistics(1250, 700, 200, 50)),
									new Common.Dashboard.DatedVerdictStatistics(new DateTime(2011, 3, 21), new Common.Dashboard.VerdictStatistics()),
									new Common.Dashboard.DatedVerdictStatistics(new DateTime(2011, 3, 22), new Common.Dashboard.VerdictStatistics(700, 500, 100, 14)),
									new Common.Dashboard.DatedVerdictStatistics(new DateTime(2011, 3, 23), new Common.Dashboard.VerdictStatistics(2500, 40, 1200, 150)),
									new Common.Dashboard.DatedVerdictStatistics(new DateTime(2011, 3, 24), new Common.Dashboard.VerdictStatistics(3450, 690, 234, 74)),
									new Common.Dashboard.DatedVerdictStatistics(new DateTime(2011, 3, 25), new Common.Dashboard.VerdictStatistics(1534, 456, 234, 432)),
									new Common.Dashboard.DatedVerdictStatistics(new DateTime(2011, 3, 26), new Common.Dashboard.VerdictStatistics(4344, 323, 854, 2342)),
								}.ToList())
						)
					},
					jobExecuter,
					synchronizationContext,
					new PeriodicTriggerer(jobExecuter, synchronizationContext, new ContentPresenterEventManager()),
					TimeSpan.FromDays(1),
					new ResultPaneNavigationManager())
				{
					// Write-only on the view model, where the setter turns Version into
					// ProductVersion with a "v." prefix.
					ServerInformationSubset = new ServerInformationSubset { Version = "8.1.453" }
				};

				// Runs the load through DoLoad. With the inline executer and context, the fetch,
				// deserialization and refresh all happen on this thread, so the model is filled in
				// when it is returned.
				dashboardViewModel.LoadCommand.Execute(null);
				return dashboardViewModel;
			}
		}

		/// <summary>
		/// Wraps a resource provider so GetResource does not throw: a failed lookup returns the
		/// exception's message as the resource value.
		/// </summary>
		private class ExceptionSuppressingResourceProvider : IResourceProvider
		{
			private readonly IResourceProvider _resourceProvider;

			public ExceptionSuppressingResourceProvider(IResourceProvider resourceProvider)
			{
				_resourceProvider = resourceProvider;
			}

			public object GetResource(string resourceName)
			{
				try
				{
					return _resourceProvider.GetResource(resourceName);
				}
				catch (Exception e)
				{
					return e.Message;
				}
			}

			/// <summary>
			/// HasResource is passed through unwrapped, so its exceptions still propagate.
			/// </summary>
			public bool HasResource(string resourceName)
			{
				return _resourceProvider.HasResource(resourceName);
			}
		}

		/// <summary>
		/// Supplies only a version; InstallationPath stays null.
		/// </summary>
		private class ServerInformationSubset : IServerInformationSubset
		{
			public string Version { get; set; }
			public string InstallationPath { get; set; }
		}

		/// <summary>
		/// Holds preset dashboard sections, set by object initializer, and serves them as XML the
		/// way a live provider would. The getters are private, so only ProvideData reads them.
		/// </summary>
		private class DashboardDummyDataProvider : Common.Dashboard.IDashboardDataProvider
		{
			private Common.Dashboard.DatabaseUpdateStatus[] _databaseUpdateStatuses;

			public Common.Dashboard.ProductDeploymentDetails DeploymentDetails { private get; set; }
			public Common.Dashboard.LicensingDetails LicensingDetails { private get; set; }

			public Common.Dashboard.DatabaseUpdateStatus[] DatabaseUpdateStatuses
			{
				private get { return _databaseUpdateStatuses; }
				set { _databaseUpdateStatuses = value; }
			}

			public Common.Dashboard.StatisticsDetails StatisticsDetails { private get; set; }

			public string ProvideData()
			{
				var dashboardData = new Common.Dashboard.DashboardData(DeploymentDetails, LicensingDetails, DatabaseUpdateStatuses, StatisticsDetails);

				// Serializing here and deserializing in the view model runs the same XML round
				// trip as live data.
				return XmlSerializerProvider.Serialize(dashboardData);
			}
		}

		/// <summary>
		/// Builds a new dashboard on each access and returns its licence view model.
		/// </summary>
		public static DashboardLicenseViewModel License
		{
			get { return Dashboard.License; }
		}

		/// <summary>
		/// Executes every Send and Post inline on the calling thread, with no marshalling to
		/// another thread.
		/// </summary>
		private class InplaceSynchronizationContext : ISynchronizationContext
		{
			public void Dispose()
			{
				// Nothing to do here.
			}

			public void Send(Action action)
			{
				action();
			}

			public void Post(Action action)
			{
				action();
			}
		}

		private class ResultPaneNavigationManager : IResultPaneNavigationManager
		{
			public void NavigateToLicensePane()
			{}

			public void NavigateToAntivirusUpdatesPane()
			{}

			public void NavigateToAntispamUpdatesPane()
			{}

			public void NavigateToReportsPane()
			{}
		}

		/// <summary>
		/// Each access builds a new dashboard, so this collection is not shared with the ones
		/// behind the other properties.
		/// </summary>
		public static System.Collections.ObjectModel.ObservableCollection<DashboardDatabaseStatusViewModel> DatabaseUpdates
		{
			get { return Dashboard.DatabaseUpdateStatuses; }
		}

		public static DashboardStatisticsViewModel Statistics
		{
			get { return Dashboard.ComponentStatistics; }
		}

		/// <summary>
		/// Serves as job executer, delayed-job executer and cancel handle at once, returning itself
		/// as the handle.
		/// </summary>
		private class OnceDoingJobExecuter : IJobExecuter, IDelayedJobExecuter, ICancelableDelayedJob
		{
			private bool _done;

			public void Dispose()
			{}

			/// <summary>
			/// Runs the job synchronously, before Add returns.
			/// </summary>
			public void Add(Job job)
			{
				job.Action();
			}

			/// <summary>
			/// The delay is ignored. The first action runs at once, and every later one is dropped,
			/// so repeated scheduling does no further work.
			/// </summary>
			public ICancelableDelayedJob AddDelayedJob(TimeSpan delay, Action action)
			{
				if (!_done)
				{
					_done = true;
					action();
				}

				return this;
			}

			public void Cancel()
			{
				throw new NotSupportedException();
			}
		}
	}
}

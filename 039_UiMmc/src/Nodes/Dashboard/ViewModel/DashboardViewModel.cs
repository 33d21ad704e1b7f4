/*
 * Drives the dashboard page by fetching dashboard data as XML from a data provider, deserializing
 * it and spreading it over server name and details, product components, licence, database update
 * statuses and component statistics. DoLoad queues a job on the executer; the job fetches the XML
 * and returns an action. That action is posted to the synchronization context, where it either
 * refreshes the view or raises PageLoadFailed. The same fetch method is registered with the
 * periodic triggerer for repeated refreshes. Child view models are created once and updated in
 * place, and the two collections are replaced only when their new contents differ.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Common.Licensing;
using Enterprise.Common.Localizing;
using Enterprise.Common.Threading;
using Enterprise.Common.XmlSerialization;
using Enterprise.Configuration.Subsets.DeploymentInformation;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.ResultPane;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using Ui.Mmc.Nodes.Updater.ViewModel;

namespace Ui.Mmc.Nodes.Dashboard.ViewModel
{
	public class DashboardViewModel : ViewModelBase
	{
		private readonly IResourceProvider _resourceProvider;
		private readonly IXmlSerializerProvider _xmlSerializerProvider;
		private readonly ICurrentTimeProvider _currentTimeProvider;
		private readonly Common.Dashboard.IDashboardDataProvider _dashboardDataProvider;
		private readonly IJobExecuter _jobExecuter;
		private readonly ISynchronizationContext _synchronizationContext;
		private readonly IResultPaneNavigationManager _resultPaneNavigationManager;

		private string _serverName;
		private string _serverDetails;
		private string _productVersion;
		private Common.Dashboard.DashboardData _dashboardData;
		
		public DashboardViewModel(
			IResourceProvider resourceProvider,
			IXmlSerializerProvider xmlSerializerProvider,
			DateTimeFormatInfo dateTimeFormatInfo,
			ICurrentTimeProvider currentTimeProvider,
			Common.Dashboard.IDashboardDataProvider dashboardDataProvider,
			IJobExecuter jobExecuter,
			ISynchronizationContext synchronizationContext,
			PeriodicTriggerer periodicTriggerer,
			TimeSpan periodicity,
			IResultPaneNavigationManager resultPaneNavigationManager)
		{
			// Every dependency except the periodicity, which is a value type, must be non-null.
			AdvancedGuard.CheckValuesNotNull(new
			{
				resourceProvider,
				xmlSerializerProvider,
				dateTimeFormatInfo,
				currentTimeProvider,
				dashboardDataProvider,
				jobExecuter,
				synchronizationContext,
				periodicTriggerer,
				resultPaneNavigationManager
			});

			_resourceProvider = resourceProvider;
			_xmlSerializerProvider = xmlSerializerProvider;
			_currentTimeProvider = currentTimeProvider;
			_dashboardDataProvider = dashboardDataProvider;
			_jobExecuter = jobExecuter;
			_synchronizationContext = synchronizationContext;
			_resultPaneNavigationManager = resultPaneNavigationManager;

			// The child view models are created once here and later updated in place, so
			// references handed out to them stay valid across refreshes.
			ProductComponents = new ObservableCollection<ProductComponentViewModel>();
			// The licence model starts with the localized empty-expiration text and opens the
			// licence pane through the navigation manager.
			License = new DashboardLicenseViewModel(resourceProvider.GetString_Licensing_EmptyExpirationDate(), resultPaneNavigationManager.NavigateToLicensePane);
			DatabaseUpdateStatuses = new ObservableCollection<DashboardDatabaseStatusViewModel>();
			ComponentStatistics = new DashboardStatisticsViewModel(resourceProvider, dateTimeFormatInfo, _resultPaneNavigationManager.NavigateToReportsPane);
			
			LoadCommand = new CommandSkeleton(DoLoad);
			// The triggerer gets the fetch method itself, which returns the action that applies
			// its result.
			periodicTriggerer.SetToPeriodicallyTriggerWhilePageShowing(FetchDashboardDataFromServer, periodicity);
		}

		public string ServerName
		{
			get { return _serverName; }
			private set
			{
				// Assigning an equal value raises no change notification; ServerDetails and
				// ProductVersion follow the same rule.
				if (value == _serverName)
					return;

				_serverName = value;
				InvokePropertyChanged(() => ServerName);
			}
		}

		public string ServerDetails
		{
			get { return _serverDetails; }
			private set
			{
				if (value == _serverDetails)
					return;

				_serverDetails = value;
				InvokePropertyChanged(() => ServerDetails);
			}
		}

		public string ProductVersion
		{
			get { return _productVersion; }
			private set
			{
				if (value == _productVersion)
					return;

				_productVersion = value;
				InvokePropertyChanged(() => ProductVersion);
			}
		}

		public ObservableCollection<ProductComponentViewModel> ProductComponents { get; private set; }
		public DashboardLicenseViewModel License { get; private set; }
		public ObservableCollection<DashboardDatabaseStatusViewModel> DatabaseUpdateStatuses { get; private set; }
		public DashboardStatisticsViewModel ComponentStatistics { get; private set; }

		public Common.Dashboard.DashboardData DashboardData
		{
			get { return _dashboardData; }
			// Unlike the string properties, this raises a change notification on every assignment,
			// even when the same object is assigned.
			private set
			{
				_dashboardData = value;
				InvokePropertyChanged(() => DashboardData);
			}
		}

		/// <summary>
		/// Write-only; it only sets ProductVersion by prefixing the version, so "1.2" becomes
		/// "v.1.2". A null subset fails the guard.
		/// </summary>
		public IServerInformationSubset ServerInformationSubset
		{
			set
			{
				AdvancedGuard.CheckValuesNotNull(new { value });

				ProductVersion = "v." + value.Version;
			}
		}

		public System.Windows.Input.ICommand LoadCommand { get; private set; }

		/// <summary>
		/// The queued job runs the fetch on the executer's thread and then posts the returned
		/// action, so the results are applied on the synchronization context.
		/// </summary>
		public void DoLoad()
		{
			_jobExecuter.Add(() => _synchronizationContext.Post(FetchDashboardDataFromServer()));
		}

		/// <summary>
		/// Starts with an empty handler so that raising it needs no null check.
		/// </summary>
		public event Action<Exception> PageLoadFailed = exception => { };

		/// <summary>
		/// Returns what to do on the context instead of doing it, so this method never changes view
		/// state itself.
		/// </summary>
		private Action FetchDashboardDataFromServer()
		{
			// The try covers only the call to the provider. Deserialization and the refresh run
			// later, when the returned action executes.
			try
			{
				var xml = _dashboardDataProvider.ProvideData();

				// I know this is a hack, as data must be accessed from the UI thread.
				// However, data isn't accessed here but only passed on to the UI thread.
				return () => RefreshInformation(_xmlSerializerProvider.Deserialize<Common.Dashboard.DashboardData>(xml));
			}
			catch (Exception exception)
			{
				// A failed fetch is also reported on the context, by raising PageLoadFailed there
				// with the caught exception.
				return () => PageLoadFailed(exception);
			}
		}

		private void RefreshInformation(Common.Dashboard.DashboardData dashboardData)
		{
			var deploymentDetails = dashboardData.DeploymentDetails;

			// Deployment details go first because they set ServerName, which the statistics call
			// below receives for any server outside a data availability group.
			PropagateDeploymentDetails(deploymentDetails);
			PropagateLicensingDetails(dashboardData.LicensingDetails);
			PropagateDatabaseUpdateStatuses(dashboardData);

			// A DataAvailabilityGroup deployment passes its cluster name; every other type passes
			// the ServerName just set.
			ComponentStatistics.PropagateStatisticsDetails(
				dashboardData.StatisticsDetails,
				deploymentDetails,
				deploymentDetails.MailboxConfigurationType == Common.MailboxConfigurationType.DataAvailabilityGroup
					? deploymentDetails.DagClusterName
					: ServerName);

			// Set last, so its change notification comes after every part has been updated.
			DashboardData = dashboardData;
		}

		private void PropagateDeploymentDetails(Common.Dashboard.ProductDeploymentDetails deploymentDetails)
		{
			PropagateServerInformation(deploymentDetails);
			PropagateProductComponentStates(deploymentDetails);
		}

		private void PropagateServerInformation(Common.Dashboard.ProductDeploymentDetails deploymentDetails)
		{
			// Standalone and DataAvailabilityGroup both show the canonical host name and differ
			// only in details; Virtual shows the virtual server name with a localized label.
			switch (deploymentDetails.MailboxConfigurationType)
			{
				case Common.MailboxConfigurationType.Standalone:
					ServerName = deploymentDetails.CanonicalServerHostName;
					ServerDetails = string.Empty;
					break;

				case Common.MailboxConfigurationType.Virtual:
					ServerName = deploymentDetails.VirtualServerName;
					ServerDetails = _resourceProvider.GetString_Dashboard_VirtualServer();
					break;

				case Common.MailboxConfigurationType.DataAvailabilityGroup:
					ServerName = deploymentDetails.CanonicalServerHostName;
					ServerDetails = BuildAvailabilityGroupServerDetails(deploymentDetails);
					break;

				default:
					// Any other configuration type throws, and the exception leaves
					// RefreshInformation before licence, updates and statistics are refreshed.
					throw new InvalidOperationException("exchangeServerEnvironment returned unknown MailboxConfigurationType " + deploymentDetails.MailboxConfigurationType);
			}
		}

		private string BuildAvailabilityGroupServerDetails(Common.Dashboard.ProductDeploymentDetails deploymentDetails)
		{
			// The localized abbreviation and the cluster name, joined by one space.
			return _resourceProvider.GetString_Common_DataAvailabilityGroupAbbreviation() + " " + deploymentDetails.DagClusterName;
		}

		private void PropagateProductComponentStates(Common.Dashboard.ProductDeploymentDetails deploymentDetails)
		{
			// One localizer turns each component's state into text for all three entries.
			var stateValueLocalizer = new AttributeBasedEnumValueLocalizer<Common.Dashboard.ProductComponentState>(_resourceProvider);
			// Components whose state is Unavailable are dropped, so the list holds zero to three
			// entries.
			var components = new[]
			{
				new ProductComponentViewModel(stateValueLocalizer)
				{
					Description = _resourceProvider.GetString_Antispam_Component(),
					State = deploymentDetails.AntispamState
				},
				new ProductComponentViewModel(stateValueLocalizer)
				{
					Description = _resourceProvider.GetString_Antivirus_TransportAgent(),
					State = deploymentDetails.TransportAntivirusState
				},
				new ProductComponentViewModel(stateValueLocalizer)
				{
					Description = _resourceProvider.GetString_Antivirus_VsapiAgent(),
					State = deploymentDetails.MailboxAntivirusState
				}
			}
			.Where(item => item.State != Common.Dashboard.ProductComponentState.Unavailable);

			// The filtered query is enumerated here and again on replace, each time filtering the
			// same array instances. The collection is replaced only when the sequences differ
			// under the element type's equality, which avoids a needless reset.
			if (!components.SequenceEqual(ProductComponents))
			{
				ProductComponents.ReplaceContentWithRange(components);
			}
		}

		private void PropagateLicensingDetails(Common.Dashboard.LicensingDetails licensingDetails)
		{
			// Copied field by field into the existing licence model on each refresh; the three
			// enum values are shown as localized text.
			License.Valid = licensingDetails.LicenseIsValid;
			License.Functionality = GetLocalizedEnumerationValue(licensingDetails.LicenseFunctionality);
			License.Status = GetLocalizedEnumerationValue(licensingDetails.LicenseStatus);
			License.ExpirationDate = licensingDetails.LicenseExpirationDate;
			License.WillExpireSoon = licensingDetails.WillExpireSoon;
			License.LicencedMailboxNumber = licensingDetails.LicencedMailboxNumber;
			License.AdditionalLicenseStatus = GetLocalizedEnumerationValue(licensingDetails.AdditionalLicenseStatus);
		}

		private string GetLocalizedEnumerationValue<T>(T value) where T : struct
		{
			return EnumValueLocalizer.GetLocalizedValue(value, _resourceProvider);
		}

		private void PropagateDatabaseUpdateStatuses(Common.Dashboard.DashboardData dashboardData)
		{
			// ToList builds the status view models once, so the comparison and the replacement use
			// the same instances.
			var statuses = dashboardData.DatabaseUpdateStatuses.Select(CreateDatabaseUpdateStatus).ToList();

			if (!statuses.SequenceEqual(DatabaseUpdateStatuses))
			{
				DatabaseUpdateStatuses.ReplaceContentWithRange(statuses);
			}
		}

		private DashboardDatabaseStatusViewModel CreateDatabaseUpdateStatus(Common.Dashboard.DatabaseUpdateStatus model)
		{
			DashboardDatabaseStatusViewModel result;

			// Each database type picks its own header, link caption, navigation target and
			// issue-date view model. An unknown type throws NotSupportedException, which aborts
			// the whole status refresh.
			switch (model.Type)
			{
				case Common.Dashboard.DatabaseType.AntivirusUpdates:
					result = new DashboardDatabaseStatusViewModel(
						_resourceProvider.GetString_Dashboard_AntivirusBasesHeader(),
						_resourceProvider.GetString_Dashboard_LinkToAntivirusUpdatePaneCaption(),
						_resultPaneNavigationManager.NavigateToAntivirusUpdatesPane,
						new AntivirusBasesIssueDateViewModel(_currentTimeProvider, _resourceProvider),
						DashboardDatabaseType.Antivirus);
					break;

				case Common.Dashboard.DatabaseType.AntispamUpdates:
					result = new DashboardDatabaseStatusViewModel(
						_resourceProvider.GetString_Dashboard_AntispamBasesHeader(),
						_resourceProvider.GetString_Dashboard_LinkToAntispamUpdatePaneCaption(),
						_resultPaneNavigationManager.NavigateToAntispamUpdatesPane,
						new AntispamBasesIssueDateViewModel(_currentTimeProvider, _resourceProvider),
						DashboardDatabaseType.Antispam);
					break;

				default:
					throw new NotSupportedException("Don't know how to handle DatabaseType = " + model.Type);
			}

			// Fields common to both types are copied after the switch.
			result.LastUpdateSucceeded = model.LastUpdateSucceeded;
			// Filled in even when the last update succeeded.
			result.LastUpdateFailureDetails = DescribeLastUpdateDetails(model);
			result.DateOfLastUpdate = model.DateOfLastUpdate;
			result.BasesIssueDateViewModel.BaseIssueDate = model.IssueDate;
			result.RecordsCount = model.RecordsCount;

			return result;
		}

		private string DescribeLastUpdateDetails(Common.Dashboard.DatabaseUpdateStatus model)
		{
			var lastUpdateResultCode = model.LastUpdateResultCode;

			// A missing result code shows the unknown-status text; otherwise the code is
			// localized. In the design-time sample, for example, the antivirus entry has no code
			// and gets the unknown text, while the antispam entry shows the localized
			// InternalError.
			if (lastUpdateResultCode == null)
			{
				return _resourceProvider.GetString_Update_UnknownStatus();
			}
			else
			{
				return GetLocalizedEnumerationValue(model.LastUpdateResultCode.Value);
			}
		}
	}
}

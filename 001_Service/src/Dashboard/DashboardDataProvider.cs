/*
 * Builds the XML status document for the dashboard, drawing every value from the one
 * DashboardDataProviderEnvironment it is given. ProvideData gathers four sections: deployment
 * details with the state of each protection component, licensing, database update results and
 * seven days of verdict statistics. It then serializes them into one string. The constructor calls
 * Validate on the environment, so all of the environment's settable subsets must be assigned
 * before this class is built. The environment's services and subsets are read again on every call,
 * so each call to ProvideData reflects their current values.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Dashboard;
using Enterprise.Common;
using Enterprise.Common.Licensing;
using Enterprise.Common.XmlSerialization;
using Enterprise.Configuration.Subsets.DeploymentInformation;
using Enterprise.Configuration.Subsets.Updates;
using Configuration.SecurityForExchange.Updates;


namespace Service.Dashboard
{
	using System;

	public class DashboardDataProvider : IDashboardDataProvider
	{
		/// <summary>
		/// Number of days of history requested from each statistics fetcher.
		/// </summary>
		const int DailyStatisticsDepth = 7;
		readonly DashboardDataProviderEnvironment _dataProviderEnvironment;

		/// <summary>
		/// FILETIME zero (the FILETIME epoch) in UTC, used as the "no date" marker. Expiration
		/// dates at or before it are treated as absent.
		/// </summary>
		static readonly DateTime MinimumLicenseDateTime = DateTime.FromFileTime(0).ToUniversalTime();

		public DashboardDataProvider(DashboardDataProviderEnvironment dataProviderEnvironment)
		{
			AdvancedGuard.CheckValuesNotNull(dataProviderEnvironment);
			dataProviderEnvironment.Validate();

			_dataProviderEnvironment = dataProviderEnvironment;
		}

		/// <summary>
		/// The update statuses are passed as a lazy sequence, so their feature checks run only when
		/// DashboardData or the serializer enumerates them. The statistics lists are fetched here.
		/// </summary>
		public string ProvideData()
		{
			var dashboardData = new DashboardData(GetDeploymentDetails(), GetLicensingDetails(), GetDatabaseUpdateStatuses(), GetStatisticsDetails());
			return _dataProviderEnvironment.XmlSerializerProvider.Serialize(dashboardData);
		}

		/// <summary>
		/// Reads the server names, the DAG cluster name and the mailbox configuration from the
		/// Exchange environment, then adds the three component states computed below.
		/// </summary>
		ProductDeploymentDetails GetDeploymentDetails()
		{
			var serverEnvironment = _dataProviderEnvironment.ExchangeServerEnvironment;

			return new ProductDeploymentDetails(serverEnvironment.CanonicalServerHostName, serverEnvironment.VirtualServerName, serverEnvironment.DagClusterInformation.Name, serverEnvironment.MailboxConfigurationType,
				MailboxAntivirusState, TransportAntivirusState, AntispamState);
		}

		ProductComponentState MailboxAntivirusState
		{
			get { return GetFeatureState(FeatureId.AntivirusVsapi, _dataProviderEnvironment.ComponentInstallabilityInfo.MailboxInstallable, _dataProviderEnvironment.VsapiSettings.Enabled); }
		}

		
		ProductComponentState TransportAntivirusState
		{
			get { return GetFeatureState(FeatureId.AntivirusTransport, _dataProviderEnvironment.ComponentInstallabilityInfo.TransportAntivirusInstallable, _dataProviderEnvironment.TransportAntivirusSettings.ProtectionEnabled); }
		}

		ProductComponentState AntispamState
		{
			get { return GetFeatureState(FeatureId.Antispam, _dataProviderEnvironment.ComponentInstallabilityInfo.AntispamInstallable, _dataProviderEnvironment.AntispamGeneralSettings.ProtectionEnabled); }
		}

		/// <summary>
		/// The checks run from broadest to narrowest, and the first failure decides the result. For
		/// example, a component that can be installed and is listed in DeploymentInformation but
		/// has its setting disabled gives InstalledAndTurnedOff. The deployment list is only
		/// consulted once the component is installable.
		/// </summary>
		ProductComponentState GetFeatureState(string featureId, bool featureInstallable, bool featureIsTurnedOn)
		{
			if(!featureInstallable) { return ProductComponentState.NotInstallable; }
			if(!FeatureInstalled(featureId)) { return ProductComponentState.NotInstalled; }
			if(!featureIsTurnedOn) { return ProductComponentState.InstalledAndTurnedOff; }

			return ProductComponentState.InstalledAndTurnedOn;
		}

		/// <summary>
		/// True if any deployed component has this exact id. Duplicates make no difference, and an
		/// empty component list gives false.
		/// </summary>
		bool FeatureInstalled(string featureId)
		{
			return _dataProviderEnvironment.DeploymentInformation.Components.Where(component => component.ComponentId == featureId).Any();
		}

		/// <summary>
		/// The expiration date is reported as null when it is not past the marker. The licence
		/// count of the active key is cast to uint. Whether an additional key exists decides Used
		/// or NotUsed.
		/// </summary>
		LicensingDetails GetLicensingDetails()
		{
			var licensingStatus = _dataProviderEnvironment.LicensingProvider.GetLicensingStatusInfo();

			// The console shows the licence as valid while the product can function under it (a
			// trial included); why it is not is told by the invalidity reason.
			return new LicensingDetails(
				licensingStatus.IsFunctional,
				licensingStatus.FunctionalityLevel,
				licensingStatus.InvalidityReason,
				licensingStatus.LicenseExpirationDate > MinimumLicenseDateTime 
					? licensingStatus.LicenseExpirationDate
					: (DateTime?) null,
				IsLicenseExpiringSoon(licensingStatus),
				(uint)licensingStatus.ActiveKey.LicensesCount,
				licensingStatus.AdditionalKey.IsExists
					? AdditionalLicenseStatus.Used
					: AdditionalLicenseStatus.NotUsed);
		}

		/// <summary>
		/// With ExpirationDays = 30, an expiry 20 days away gives now+30 &gt;= expiry, so true,
		/// while one 40 days away gives false. A date already in the past also gives true. A date
		/// at or before the marker gives false before any comparison.
		/// </summary>
		bool IsLicenseExpiringSoon(LicensingStatusInfo licensingStatus)
		{
			if(licensingStatus.LicenseExpirationDate <= MinimumLicenseDateTime) { return false; }
			
			return DateTime.UtcNow + TimeSpan.FromDays(_dataProviderEnvironment.LicensingSettings.ExpirationDays) >= licensingStatus.LicenseExpirationDate;
		}

		/// <summary>
		/// Yields zero, one or two entries, antispam first, each only when its feature is deployed.
		/// The antivirus entry additionally carries the number of records.
		/// </summary>
		IEnumerable<DatabaseUpdateStatus> GetDatabaseUpdateStatuses()
		{
			if(FeatureInstalled(FeatureId.Antispam))
			{
				IAntispamUpdateStatusSubset lastUpdateStatusInfo = _dataProviderEnvironment.AntispamUpdateStatus;
				yield return new DatabaseUpdateStatus(DatabaseType.AntispamUpdates, ResultCodeSuccessful(lastUpdateStatusInfo.ResultCode), lastUpdateStatusInfo.ResultCode,
					lastUpdateStatusInfo.DateOfLastUpdate, lastUpdateStatusInfo.IssueDate);
			}

			if(FeatureInstalled(FeatureId.Antivirus))
			{
				IAntivirusUpdateStatusSubset lastUpdateStatusInfo = _dataProviderEnvironment.AntivirusUpdateStatus;
				yield return new DatabaseUpdateStatus(DatabaseType.AntivirusUpdates, ResultCodeSuccessful(lastUpdateStatusInfo.ResultCode), lastUpdateStatusInfo.ResultCode,
					lastUpdateStatusInfo.DateOfLastUpdate, lastUpdateStatusInfo.IssueDate, lastUpdateStatusInfo.NumberOfRecords);
			}
		}

		/// <summary>
		/// Nothing to update counts as success along with plain success (the updater's result codes
		/// have no successful rollback); a null code is never successful.
		/// </summary>
		static bool ResultCodeSuccessful(ResultCode? resultCode)
		{
			return resultCode == ResultCode.NoError 
				|| resultCode == ResultCode.NothingToUpdate;
		}

		StatisticsDetails GetStatisticsDetails()
		{
			return new StatisticsDetails(
				GetComponentStatistics(_dataProviderEnvironment.MailboxAntivirusStatisticsFetcher),
				GetComponentStatistics(_dataProviderEnvironment.TransportAntivirusStatisticsFetcher),
				new AntispamStatisticsDetails(
					GetComponentStatistics(_dataProviderEnvironment.AntispamStatisticsFetcher)));
		}


		/// <summary>
		/// ToList runs the fetcher now, so its cost and any exception fall inside ProvideData and
		/// are not deferred to serialization.
		/// </summary>
		static List<DatedVerdictStatistics> GetComponentStatistics(IComponentStatisticsFetcher statisticsFetcher)
		{
			return statisticsFetcher.GetDailyStaticstics(DailyStatisticsDepth).ToList();
		}
	}
}

/*
 * Carries every dependency DashboardDataProvider reads, in two groups. Services passed to the
 * constructor are null-checked at once and cannot be replaced afterwards, since their setters are
 * private. Configuration subsets have public setters and are left null by the constructor. They
 * are checked only by Validate, which DashboardDataProvider's constructor calls, so the subsets
 * must be assigned before that provider is created.
 */
using Common;
using Common.Dashboard;
using Configuration.SecurityForExchange.Antispam.BusinessRules;
using Configuration.SecurityForExchange.Antivirus;
using Configuration.SecurityForExchange.ExchangeAuthentication;
using Configuration.SecurityForExchange.Updates;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Licensing;
using Enterprise.Common.XmlSerialization;
using Enterprise.Configuration.Subsets.DeploymentInformation;
using Enterprise.Configuration.Subsets.EmailSendingSettings;
using Enterprise.Configuration.Subsets.Licensing;
using Enterprise.Configuration.Subsets.Updates;

namespace Service.Dashboard
{
	public sealed class DashboardDataProviderEnvironment
	{
		public DashboardDataProviderEnvironment(IComponentInstallabilityInfo componentInstallabilityInfo, IExchangeServerEnvironment exchangeServerEnvironment, 
			 ILicensingProvider licensingProvider, IComponentStatisticsFetcher mailboxAntivirusStatisticsFetcher, IComponentStatisticsFetcher transportAntivirusStatisticsFetcher, IComponentStatisticsFetcher antispamStatisticsFetcher,
			 IXmlSerializerProvider xmlSerializerProvider, IResourceProvider resourceProvider)
		{
			// Every service is checked together, so a single null argument rejects the whole
			// construction.
			AdvancedGuard.CheckValuesNotNull(componentInstallabilityInfo, exchangeServerEnvironment, licensingProvider, mailboxAntivirusStatisticsFetcher, transportAntivirusStatisticsFetcher, antispamStatisticsFetcher, xmlSerializerProvider, resourceProvider);

			ComponentInstallabilityInfo = componentInstallabilityInfo;
			ExchangeServerEnvironment = exchangeServerEnvironment;
			LicensingProvider = licensingProvider;
			MailboxAntivirusStatisticsFetcher = mailboxAntivirusStatisticsFetcher;
			TransportAntivirusStatisticsFetcher = transportAntivirusStatisticsFetcher;
			AntispamStatisticsFetcher = antispamStatisticsFetcher;
			XmlSerializerProvider = xmlSerializerProvider;
			ResourceProvider = resourceProvider;
		}

		public IComponentInstallabilityInfo ComponentInstallabilityInfo { get; private set; }
		public IExchangeServerEnvironment ExchangeServerEnvironment { get; private set; }
		public ILicensingProvider LicensingProvider { get; private set; }
		public IXmlSerializerProvider XmlSerializerProvider { get; private set; }
		public IResourceProvider ResourceProvider { get; private set; }
		public IComponentStatisticsFetcher MailboxAntivirusStatisticsFetcher { get; private set; }
		public IComponentStatisticsFetcher TransportAntivirusStatisticsFetcher { get; private set; }
		public IComponentStatisticsFetcher AntispamStatisticsFetcher { get; private set; }


		/// <summary>
		/// None of these is set by the constructor. Each must be assigned before Validate runs, and
		/// reassigning one later changes what an existing provider reads on its next call.
		/// </summary>
		public IDeploymentInformation DeploymentInformation { get; set; }
		public IVsapiSubset VsapiSettings { get; set; }
		public ITransportAntivirusGeneralSettings TransportAntivirusSettings { get; set; }
		public IAntispamGeneralSettings AntispamGeneralSettings { get; set; }
		public IAntivirusUpdateStatusSubset AntivirusUpdateStatus { get; set; }
		public IAntispamUpdateStatusSubset AntispamUpdateStatus { get; set; }
		public ILicensingSubset LicensingSettings { get; set; }

		/// <summary>
		/// Covers only the seven settable subsets, because the constructor has already checked the
		/// services.
		/// </summary>
		public void Validate()
		{
			AdvancedGuard.CheckValuesNotNull(DeploymentInformation, VsapiSettings, TransportAntivirusSettings, AntispamGeneralSettings, AntivirusUpdateStatus, AntispamUpdateStatus, LicensingSettings);
		}
	}
}

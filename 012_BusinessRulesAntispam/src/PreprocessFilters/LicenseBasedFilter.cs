/*
 * Base preprocess filter that skips a message while the license is not functional, logging the
 * license status on every check. Subclasses supply the licensing provider and the logger. When
 * AddXHeaders is on, UpdateProperties sets the message's headers to a single NotLicensed status
 * header.
 */
namespace BusinessRules.Antispam.PreprocessFilters
{
	using Enterprise.Common;
	using Enterprise.Common.Licensing;
	using Enterprise.Common.Localizing;
	using Enterprise.Common.Logging;
	using Enterprise.Licensing;

	using BusinessRules.Scanning;
	using BusinessRules.Scanning.Transport;
	using BusinessRules.Scanning.Logging;

	using InterceptorContext;

	public abstract class LicenseBasedFilter : PreprocessFilter<AntispamMessage>
	{
		private readonly IResourceProvider _resourceProvider;
		private readonly IAntispamConfigurationProvider _antispamConfigurationProvider;

		protected LicenseBasedFilter(IResourceProvider resourceProvider, IAntispamConfigurationProvider antispamConfigurationProvider)
		{
			AdvancedGuard.CheckValuesNotNull(resourceProvider, antispamConfigurationProvider);
			_antispamConfigurationProvider = antispamConfigurationProvider;
			_resourceProvider = resourceProvider;
		}

		public InterceptorStatusHeaderFactory InterceptorStatusHeaderFactory { get; set; }

		protected override bool MustMessageBeSkipped(AntispamMessage message)
		{
			// The license status is read again for each message, not cached.
			LicensingStatusInfo licenseInformation = GetLicensingStatusProvider().GetLicensingStatusInfo();
			// A null logger from the subclass raises ContractViolationException before anything is
			// written to the log.
			IComponentLogger<LicensingEventType> logger = Guard.GetNotNull(
				GetLogger(),
				() => new ContractViolationException("GetLogger() return null"));

			LicenseLogHelper.WriteToLog(logger, licenseInformation, _resourceProvider);			

			// Only IsFunctional decides here; unlike the provider's license check,
			// InvalidityReason is not consulted.
			return !licenseInformation.IsFunctional;
		}

		protected override void UpdateProperties(AntispamMessage message)
		{
			if (!_antispamConfigurationProvider.AdvancedSettings.AddXHeaders)
			{
				return;
			}

			// InterceptorStatusHeaderFactory is a settable property and must be assigned before
			// this line runs.
			message.Headers = new[] { InterceptorStatusHeaderFactory.Create(InterceptorStatus.NotLicensed) };
		}
		protected abstract ILicensingProvider GetLicensingStatusProvider();
		
		protected abstract IComponentLogger<LicensingEventType> GetLogger();
	}
}

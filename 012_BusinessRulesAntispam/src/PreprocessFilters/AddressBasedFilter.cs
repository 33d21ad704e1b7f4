/*
 * Recipient-address preprocess filter whose whitelist comes from the provider's email exclusion
 * patterns. The base class does the matching. UpdateProperties sets the message's headers to a
 * single ExcludedAddress status header when AddXHeaders is on.
 */
namespace BusinessRules.Antispam.PreprocessFilters
{
	using System.Collections.Generic;
	using System.Text.RegularExpressions;

	using Enterprise.Common;
	using Enterprise.Common.Logging;

	using BusinessRules.Scanning;

	public class AddressBasedFilter : RecipientAddressBasedFilter<AntispamMessage>
	{
		private readonly IAntispamConfigurationProvider _antispamConfigurationProvider;

		public AddressBasedFilter(
			IAntispamConfigurationProvider antispamConfigurationProvider, 
			IComponentLogger logger,
			IComponentLogger<MessageFilterEvents> reactiveTestsLogger)
			: base(logger, reactiveTestsLogger)
		{
			AdvancedGuard.CheckValuesNotNull(antispamConfigurationProvider);
			_antispamConfigurationProvider = antispamConfigurationProvider;
		}

		protected override IEnumerable<Regex> GetRecipientAddressWhiteList()
		{
			// Read from the provider on every call, so changes to EmailExclusionList take effect
			// without rebuilding this filter.
			return _antispamConfigurationProvider.RecipientAddressWhiteListRegexps;
		}

		protected override void UpdateProperties(AntispamMessage message)
		{
			if (!_antispamConfigurationProvider.AdvancedSettings.AddXHeaders)
			{
				return;
			}

			message.Headers = new[]
			                  	{
			                  		InterceptorStatusHeaderFactory.Create(InterceptorContext.InterceptorStatus.ExcludedAddress)
			                  	};
		}

		/// <summary>
		/// Assigned through this property rather than the constructor, so it must be set before
		/// UpdateProperties runs with AddXHeaders on.
		/// </summary>
		public Scanning.Transport.InterceptorStatusHeaderFactory InterceptorStatusHeaderFactory { get; set; }
	}
}

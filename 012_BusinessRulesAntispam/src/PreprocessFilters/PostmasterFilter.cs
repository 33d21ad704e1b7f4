/*
 * Recognises messages addressed solely to a postmaster mailbox so that the
 * RecipientAddressBasedFilter base treats them as whitelisted, and stamps an interceptor status
 * header on them when X-headers are enabled. The check builds wildcard patterns for a bare
 * "postmaster" and for "postmaster@domain" per accepted domain stored on the message, then
 * requires exactly one recipient that matches them. Both overrides read the advanced settings from
 * the configuration provider at each call instead of caching them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using BusinessRules.Scanning;
using Enterprise.Common.Logging;
using Enterprise.Common.Text;
using InterceptorContext;
using BusinessRules.Scanning.Transport;
using Enterprise.Common;

namespace BusinessRules.Antispam.PreprocessFilters
{
	/// <summary>
	/// A filter that blocks messages if the message's recipient list contains only the postmasters.
	/// </summary>
	public class PostmasterFilter : RecipientAddressBasedFilter<AntispamMessage>
	{
		private readonly IAntispamConfigurationProvider _antispamConfigurationProvider;
		private const string PostmasterAddress = "postmaster";

        public PostmasterFilter(IAntispamConfigurationProvider antispamConfigurationProvider, IComponentLogger logger, IComponentLogger<MessageFilterEvents> reactiveTestsLogger) : base(logger, reactiveTestsLogger)
		{
			AdvancedGuard.CheckValuesNotNull(antispamConfigurationProvider);
			_antispamConfigurationProvider = antispamConfigurationProvider;
		}

        /// <summary>
        /// Gets or sets the <see cref="InterceptorStatusHeaderFactory"/>.
        /// </summary>
        /// <value>
        /// The <see cref="InterceptorStatusHeaderFactory"/>.
        /// </value>
        public InterceptorStatusHeaderFactory InterceptorStatusHeaderFactory { get; set; }

        /// <summary>
        /// Returns false outright when postmaster exclusion is disabled, so this filter then
        /// whitelists no recipient at all.
        /// </summary>
        protected override bool AreAllRecipientsWhiteListed(AntispamMessage message)
        {
            if (!_antispamConfigurationProvider.AdvancedSettings.EnablePostmasterAddressExclusion)
                return false;

            var recipients = message.GetAllRecipientEmailAddresses();

            return recipients.Count() == 1 && EmailListUtilities.DoAllAddressesMatch(recipients, GetPostmasterAddresses(message.GetAcceptedDomains()));
        }

	    /// <summary>
	    /// Replaces any existing Headers with a single header instead of appending to them.
	    /// </summary>
	    protected override void UpdateProperties(AntispamMessage message)
        {
            if (!_antispamConfigurationProvider.AdvancedSettings.AddXHeaders)
                return;

            // InterceptorStatusHeaderFactory is a settable property, so it must be assigned before
            // this runs while AddXHeaders is on.
            message.Headers = new[] { InterceptorStatusHeaderFactory.Create(InterceptorStatus.BlockedByPostmasterAddressException) };
        }
		
		private static IEnumerable<Regex> GetPostmasterAddresses(IEnumerable<string> acceptedDomains)
		{
			AdvancedGuard.CheckValuesNotNull(acceptedDomains);

			// The bare "postmaster" pattern is always included, even when the message has no
			// accepted domains.
			var listOfRegexs = new[] { WildcardPatternFactory.Create(PostmasterAddress) };

			// Concat and Select are lazy, so the per-domain regexes are created only when the
			// caller enumerates the sequence.
			return listOfRegexs.Concat(acceptedDomains.Select(domain => WildcardPatternFactory.Create(PostmasterAddress + "@" + domain)));
		}
	}
}

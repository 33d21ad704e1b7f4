using BusinessRules.Antispam.Statistics;
using InterceptorContext;
using Exchange.Scanning.Antispam.Interfaces;

namespace BusinessRules.Antispam.PreprocessFilters
{
    /// <summary>
    /// This class filters messages according to the trust settings.
    /// </summary>
    public abstract class TrustBasedFilter : StatisticsAwareFilter
    {
        protected TrustBasedFilter(IAntispamStatisticsSchemaItemFactory antispamStatisticsSchemaItemFactory, IAntispamConfigurationProvider antispamConfigurationProvider)
            : base(antispamStatisticsSchemaItemFactory, antispamConfigurationProvider)
        {
        }

        /// <summary>
        /// Determines if the specified message must be skipped out and classified as non-spam.
        /// </summary>
        /// <param name="message">The message that is checked.</param>
        /// <returns><see langword="true"/>, when the message must be skipped, otherwise <see langword="false"/>.</returns>
        protected override bool MustMessageBeSkipped(AntispamMessage message)
        {
            // A trusted connector skips scanning unless the configuration says to ignore
            // connection trust.
            return message.IsTrustedConnector && !AntispamConfigurationProvider.AdvancedSettings.IgnoreConnectionTrust;
        }

        protected override InterceptorStatus GetInterceptorStatus()
        {
            return InterceptorStatus.BlockedByConnectionIpAddress;
        }
    }
}

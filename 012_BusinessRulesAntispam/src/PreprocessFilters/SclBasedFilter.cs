/*
 * Supplies the skip test and header status for a statistics-aware preprocess filter that bypasses
 * messages whose SCL parses to -1, reporting them under the whitelist status.
 */
using BusinessRules.Antispam.Statistics;
using InterceptorContext;
using Exchange.Scanning.Antispam.Interfaces;

namespace BusinessRules.Antispam.PreprocessFilters
{
    /// <summary>
    /// This class filters messages if their SCL equals -1.
    /// </summary>
    public abstract class SclBasedFilter : StatisticsAwareFilter
    {
        protected SclBasedFilter(IAntispamStatisticsSchemaItemFactory antispamStatisticsSchemaItemFactory, IAntispamConfigurationProvider antispamConfigurationProvider)
            : base(antispamStatisticsSchemaItemFactory, antispamConfigurationProvider)
        {
        }

        protected override bool MustMessageBeSkipped(AntispamMessage message)
        {
            // GetScl yields 0 for a missing, unparsable or out-of-range SCL, so only an SCL that
            // parses to -1 triggers the skip.
            return message.GetScl() == -1;
        }

        protected override InterceptorStatus GetInterceptorStatus()
        {
            return InterceptorStatus.BlockedByWhitelist;
        }
    }
}

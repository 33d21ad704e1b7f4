/*
 * Supplies the skip test and header status for a statistics-aware preprocess filter that bypasses
 * messages larger than the configured maximum, tagging them as too big.
 */
using BusinessRules.Antispam.Statistics;
using InterceptorContext;
using Exchange.Scanning.Antispam.Interfaces;

namespace BusinessRules.Antispam.PreprocessFilters
{
	/// <summary>
	/// This class filters messages that exceed the maximum size (configurable).
	/// </summary>
	public abstract class SizeBasedFilter : StatisticsAwareFilter
    {
        protected SizeBasedFilter(IAntispamStatisticsSchemaItemFactory antispamStatisticsSchemaItemFactory, IAntispamConfigurationProvider antispamConfigurationProvider)
            : base(antispamStatisticsSchemaItemFactory, antispamConfigurationProvider)
        {
        }

        protected override bool MustMessageBeSkipped(AntispamMessage message)
        {
            var messageSize = message.Size;
            // Skips only when strictly above the limit. If Size is integral, the division
            // truncates: with a 100 KB limit, 103,000 bytes (100) passes while 103,424 bytes (101)
            // is skipped.
            return AntispamConfigurationProvider.PerformanceSettings.MessageMaximumSizeInKb < messageSize / 1024;
        }

        protected override InterceptorStatus GetInterceptorStatus()
        {
            return InterceptorStatus.MessageTooBigException;
        }
    }
}

using BusinessRules.Scanning;
using BusinessRules.Antispam.Statistics;
using Exchange.Scanning.Antispam.Interfaces;
using Enterprise.Common;
using InterceptorContext;
using BusinessRules.Scanning.Transport;

namespace BusinessRules.Antispam.PreprocessFilters
{
	/// <summary>
	/// Represents a filter that gathers statistics on scanned messages.
	/// </summary>
	/// <remarks>
	/// This is an abstract class and serves as a base class for all statistics aware filters.
	/// </remarks>
	public abstract class StatisticsAwareFilter : Scanning.StatisticsAwareFilter<AntispamMessage, AntispamStatisticsSchema>
	{
		private readonly IAntispamStatisticsSchemaItemFactory _statisticsSchemaItemFactory;

	    /// <summary>
	    /// Both dependencies are required; the status header factory is set later as a property and
	    /// is not checked here.
	    /// </summary>
	    protected StatisticsAwareFilter(IAntispamStatisticsSchemaItemFactory statisticsSchemaItemFactory, IAntispamConfigurationProvider antispamConfigurationProvider)
		{
			AdvancedGuard.CheckValuesNotNull(statisticsSchemaItemFactory, antispamConfigurationProvider);
			AntispamConfigurationProvider = antispamConfigurationProvider;
			_statisticsSchemaItemFactory = statisticsSchemaItemFactory;
		}

        /// <summary>
        /// Gets or sets the <see cref="InterceptorStatusHeaderFactory"/>.
        /// </summary>
        /// <value>
        /// The <see cref="InterceptorStatusHeaderFactory"/>.
        /// </value>
        public InterceptorStatusHeaderFactory InterceptorStatusHeaderFactory { get; set; }

	    /// <summary>
	    /// Filters that skip a message record it as Pass with its size, so skipped mail still shows
	    /// up in the statistics.
	    /// </summary>
	    protected override AntispamStatisticsSchema GetStatisticsSchema(AntispamMessage message)
		{
            // Size is cast to ulong; a negative size would wrap to a very large value.
            return _statisticsSchemaItemFactory.CreateAntispamStatisticsSchemaItem(KasStatus.Pass, (ulong)message.Size);
		}

	    /// <summary>
	    /// Header writing is gated by the same AddXHeaders switch as the other filters, and any
	    /// existing header list on the message is replaced.
	    /// </summary>
	    protected override void UpdateProperties(AntispamMessage message)
        {
            if (!AntispamConfigurationProvider.AdvancedSettings.AddXHeaders)
                return;

	        message.Headers = new[] {InterceptorStatusHeaderFactory.Create(GetInterceptorStatus())};
	    }

	    /// <summary>
	    /// Each subclass supplies the status that goes into the header for the messages it skips.
	    /// </summary>
	    protected abstract InterceptorStatus GetInterceptorStatus();

	    protected IAntispamConfigurationProvider AntispamConfigurationProvider { get; private set; }
	}
}

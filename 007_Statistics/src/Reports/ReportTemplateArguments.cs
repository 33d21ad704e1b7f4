/*
 * Bundles everything a report template needs: the statistics source, request, XSLT transformer,
 * report type, regional format, clock, resources and server environment. The setters are private,
 * so all values are fixed by the constructor and an instance can be passed around without being
 * altered.
 */
namespace Statistics.Reports
{
    using System;

    using Common;

    using Configuration.SecurityForExchange.Statistics;

    using Enterprise.Common;
    using Enterprise.Common.Localizing;
    using Enterprise.Statistics;
    using Enterprise.Statistics.Server;

    public class ReportTemplateArguments
    {
        public ReportTemplateArguments(
            IStatisticsProvider statisticsProvider,
            Request request,
            IXDocumentTransformer xslt,
            ReportType type,
            IFormatProvider regionalSettingsProvider,
            ICurrentTimeProvider currentTimeProvider,
            IResourceProvider resourceProvider,
            IExchangeServerEnvironment exchangeServerEnvironment)
        {
            // Every reference argument goes through the guard; type is an enum value and is left
            // out.
            AdvancedGuard.CheckValuesNotNull(
                currentTimeProvider,
                statisticsProvider,
                request,
                xslt,
                regionalSettingsProvider,
                resourceProvider,
                exchangeServerEnvironment);

            CurrentTimeProvider = currentTimeProvider;
            Type = type;
            StatisticsProvider = statisticsProvider;
            Request = request;
            XslTransformer = xslt;
            RegionalSettingsProvider = regionalSettingsProvider;
            ResourceProvider = resourceProvider;
            ExchangeServerEnvironment = exchangeServerEnvironment;
        }

        public IStatisticsProvider StatisticsProvider { get; private set; }

        public Request Request { get; private set; }

        public IXDocumentTransformer XslTransformer { get; private set; }

        public ReportType Type { get; private set; }

        public IFormatProvider RegionalSettingsProvider { get; private set; }

        public ICurrentTimeProvider CurrentTimeProvider { get; private set; }

        public IResourceProvider ResourceProvider { get; private set; }

        public IExchangeServerEnvironment ExchangeServerEnvironment { get; private set; }
    }
}

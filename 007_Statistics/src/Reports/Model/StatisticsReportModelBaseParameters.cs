/*
 * Immutable bundle of the three providers that report models need: resource text, regional
 * formatting and the local server identity. All three must be non-null.
 */
#region Using Directives

using System;
using Common;
using Enterprise.Common;
using Enterprise.Common.Localizing;

#endregion

namespace Statistics.Reports.Model
{
    public class StatisticsReportModelBaseParameters
    {
        public StatisticsReportModelBaseParameters(IResourceProvider resourceProvider, IFormatProvider regionalSettingsProvider,
                                                   IExchangeServerIdentityProvider exchangeServerIdentityProvider)
        {
            // StatisticsReportModelBase reads the identity provider during construction to get the
            // server identifier it filters by.
            AdvancedGuard.CheckValuesNotNull(new { resourceProvider, regionalSettingsProvider,
                                                   exchangeServerIdentityProvider });

            ResourceProvider = resourceProvider;
            RegionalSettingsProvider = regionalSettingsProvider;
            ExchangeServerIdentityProvider = exchangeServerIdentityProvider;
        }

        public IResourceProvider ResourceProvider { get; private set; }

        public IFormatProvider RegionalSettingsProvider { get; private set; }

        public IExchangeServerIdentityProvider ExchangeServerIdentityProvider { get; private set; }
    }
}

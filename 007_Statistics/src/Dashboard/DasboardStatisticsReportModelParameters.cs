/*
 * Holds the dashboard report settings: the base report providers plus three lists of verdict codes
 * that decide which item counts are tallied as bad, unchecked or good.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Common;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Statistics.Reports.Model;

#endregion

namespace Statistics.Dashboard
{
    public class DasboardStatisticsReportModelParameters : StatisticsReportModelBaseParameters
    {
        public DasboardStatisticsReportModelParameters(IResourceProvider resourceProvider,
                                                       IFormatProvider regionalSettingsProvider,
                                                       IExchangeServerIdentityProvider exchangeServerIdentityProvider,
                                                       IEnumerable<int> badVerdicts, IEnumerable<int> uncheckedVerdicts,
                                                       IEnumerable<int> goodVerdicts)
            : base(resourceProvider, regionalSettingsProvider, exchangeServerIdentityProvider)
        {
            // Only the three verdict sequences are checked here; the base constructor checks the
            // other three arguments.
            AdvancedGuard.CheckValuesNotNull(new { badVerdicts, uncheckedVerdicts,
                                                   goodVerdicts });

            // Each sequence is enumerated once and copied, so later changes to the caller's
            // collections don't affect the counts; a code may appear in more than one list and is
            // then counted in each.
            BadVerdicts = badVerdicts.ToList().AsReadOnly();
            UncheckedVerdicts = uncheckedVerdicts.ToList().AsReadOnly();
            GoodVerdicts = goodVerdicts.ToList().AsReadOnly();
        }

        public ReadOnlyCollection<int> BadVerdicts { get; private set; }

        public ReadOnlyCollection<int> UncheckedVerdicts { get; private set; }

        public ReadOnlyCollection<int> GoodVerdicts { get; private set; }
    }
}

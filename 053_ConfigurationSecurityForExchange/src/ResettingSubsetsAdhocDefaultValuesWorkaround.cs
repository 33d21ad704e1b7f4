/*
 * Subscribes to the resetter's ResettingSubsetToDefaultValues event at construction. For each
 * subset being reset, it turns enablement flags back on when the subset implements one of three
 * interfaces: the VSAPI subset gets Enabled, and the antivirus and antispam general settings get
 * ProtectionEnabled. The handler is static, so the subscription does not depend on this object
 * staying alive.
 */
using Enterprise.Common;
using Configuration.SecurityForExchange.Antispam.BusinessRules;
using Configuration.SecurityForExchange.Antivirus;
using Enterprise.Configuration.DefaultValues;
using Enterprise.Configuration.Subsets.Antivirus;

namespace Configuration.SecurityForExchange
{
    public class ResettingSubsetsAdhocDefaultValuesWorkaround
    {
        public ResettingSubsetsAdhocDefaultValuesWorkaround(ResetterSubsetToDefaultValues resetterSubsetToDefaultValues)
        {
            AdvancedGuard.CheckValuesNotNull(new
                                             {
                                                 ResetterSubsetToDefaultValues = resetterSubsetToDefaultValues
                                             });

            resetterSubsetToDefaultValues.ResettingSubsetToDefaultValues += AdjustSubsetIfNeeded;
        }

        private static void AdjustSubsetIfNeeded(object subset)
        {
            // The checks are independent, so an object implementing several of these interfaces
            // receives every matching adjustment.
            TryToAdjustSubset<IVsapiSubset>(subset, vsapiSubset => { vsapiSubset.Enabled = true; });
            TryToAdjustSubset<IAntivirusGeneralSettings>(subset, generalSettings => { generalSettings.ProtectionEnabled = true; });
            TryToAdjustSubset<IAntispamGeneralSettings>(subset, generalSettings => { generalSettings.ProtectionEnabled = true; });
        }
        private static void TryToAdjustSubset<TSubset>(
            object subset,
            System.Action<TSubset> subsetAdjuster)
            where TSubset : class
        {
            // as yields null for other types and for a null subset, so the adjuster is skipped
            // there.
            var castedSubset = subset as TSubset;
            if (castedSubset != null)
            {
                subsetAdjuster(castedSubset);
            }
        }
    }
}

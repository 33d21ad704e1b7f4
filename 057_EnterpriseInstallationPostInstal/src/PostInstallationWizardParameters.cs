/*
 * Immutable result of argument parsing: the culture for UI resources, the installed features, and
 * whether the wizard runs interactively or silently.
 */
using System.Collections.Generic;
using System.Globalization;
using Enterprise.Common;

namespace Enterprise.Installation.PostInstallationWizard
{
    public sealed class PostInstallationWizardParameters<TFeature>
        where TFeature : struct
    {
        public PostInstallationWizardParameters(
            CultureInfo cultureInfo,
            IEnumerable<TFeature> features,
            InstallationType installationType)
        {
            // Culture and features must not be null; the enum value is not range-checked.
            AdvancedGuard.CheckValuesNotNull(cultureInfo, features);

            CultureInfo = cultureInfo;
            Features = features;
            InstallationType = installationType;
        }

        public CultureInfo CultureInfo { get; private set; }

        public IEnumerable<TFeature> Features { get; private set; }

        public InstallationType InstallationType { get; private set; }
    }
}

/*
 * Turns the wizard's single command-line argument into typed parameters: three ';'-separated parts
 * give the feature list, the culture name and the installation type, and the features are split
 * again on ','.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.ExtensionAlgorithms;

namespace Enterprise.Installation.PostInstallationWizard
{
    public static class ParametersParser
    {
        private const char ParamSeparator = ';';
        private const char FeatureSeparator = ',';

        public static PostInstallationWizardParameters<TFeature> ParseParameters<TFeature>(
            ICollection<string> arguments)
            where TFeature : struct
        {
            AdvancedGuard.CheckValuesNotNull(arguments);

            // Only the first argument is read; an empty collection makes First throw
            // InvalidOperationException.
            string[] parameters = arguments.First().Split(ParamSeparator);
            string featuresList = null;
            string cultureName = null;
            // All three parts are required: GetMultiple refuses any other count (ArgumentException),
            // so these initial values only satisfy definite assignment.
            InstallationType installationType = InstallationType.Interactive;
            // Parts are assigned in order, so "a,b;de-DE;silent" gives the feature text "a,b",
            // culture de-DE and InstallationType.Silent, since Enum.Parse ignores case here.
            parameters.GetMultiple(
                arg => featuresList = arg,
                arg => cultureName = arg,
                arg => installationType = (InstallationType)Enum.Parse(typeof(InstallationType), arg, true));

            return new PostInstallationWizardParameters<TFeature>(
                CultureInfo.GetCultureInfo(cultureName),
                GetInstalledFeaturesFromArguments<TFeature>(featuresList),
                installationType);
        }
        private static IList<TFeature> GetInstalledFeaturesFromArguments<TFeature>(string featuresList)
        {
            // Each comma-separated name must be a TFeature member, matched case-insensitively; an
            // empty entry, such as the middle one in "a,,b", makes Enum.Parse throw.
            return featuresList.Split(FeatureSeparator)
                .Select(feature => (TFeature)Enum.Parse(typeof(TFeature), feature, true))
                .ToList();
        }
    }
}

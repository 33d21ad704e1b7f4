/*
 * Sets the scanning thread count in the stored VSAPI settings to a value derived from the
 * processor count. All of the work runs in the constructor: it loads the subset, sets the value
 * and saves the subset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Configuration.SecurityForExchange.Antivirus;
using Enterprise.Common;
using Enterprise.Configuration.ClientHolder.Interfaces;

namespace PostInstallationWizard.Commands
{
    /// <summary>
    /// Команда для обновления параметра ScanningThreads в vsapi хранилище.
    /// </summary>
    public sealed class UpdateScanningThreadsInVsapiSubsetCommand
    {
        /// <summary>
        /// Создать экземпляр класса UpdateScanningThreadsInVsapiSubsetCommand.
        /// </summary>
        public UpdateScanningThreadsInVsapiSubsetCommand(IConfigurationManager configurationManager, ICollection<Features> installedFeatures)
        {
            // Both arguments must be non-null before the feature check.
            AdvancedGuard.CheckValuesNotNull(AdvancedGuard.MakeEntry(configurationManager, installedFeatures));
           
            // Without the VSAPI feature, the configuration is neither loaded nor saved.
            if (!installedFeatures.Contains(Features.AntivirusVsapi))
            {
                return;
            }
            var vsapiSubset = configurationManager.Load<IVsapiSubset>();
            vsapiSubset.ScanningThreads = CalculateScanningThreads();
            configurationManager.Save(vsapiSubset);
        }

        private static int CalculateScanningThreads()
        {
            // Two threads per logical processor plus one; for example, 4 processors give 4 * 2 + 1
            // = 9.
            return Environment.ProcessorCount * 2 + 1;
        }
    }
}

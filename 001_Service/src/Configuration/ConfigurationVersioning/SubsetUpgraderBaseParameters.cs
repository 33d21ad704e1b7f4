/*
 * Bundles the subset type manager, configuration manager and logger that subset upgraders share,
 * so that a single object is passed to each upgrader's constructor; none can be replaced after
 * construction.
 */
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Configuration;
using Enterprise.Configuration.ClientHolder.Interfaces;

namespace Service.Configuration.ConfigurationVersioning {
	public class SubsetUpgraderBaseParameters {
		public SubsetUpgraderBaseParameters(SubsetTypeManager subsetTypeManager, IConfigurationManager configurationManager, IComponentLogger logger) {
			AdvancedGuard.CheckValuesNotNull(subsetTypeManager, configurationManager, logger);

			SubsetTypeManager = subsetTypeManager;
			ConfigurationManager = configurationManager;
			Logger = logger;
		}

		public SubsetTypeManager SubsetTypeManager { get; private set; }
		public IConfigurationManager ConfigurationManager { get; private set; }
		public IComponentLogger Logger { get; private set; }
	}
}

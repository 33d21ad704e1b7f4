/*
 * Brings stored configuration up to the running product version. It loads the version recorded in
 * the clustered subset and in the local subset. If either is older than the product, it runs every
 * subset upgrader in list order and then stamps both subsets with the product version. The check
 * runs once at construction and again each time the virtual server becomes active. Each upgrader
 * receives a ConfigurationVersionInfo, so it can decide by storage kind whether its own subset
 * needs work.
 */
using System;
using System.Collections.Generic;
using ClusterAwareness.Interfaces;
using Configuration.SecurityForExchange;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Configuration.ClientHolder.Interfaces;

namespace Service.Configuration.ConfigurationVersioning {
	public class ConfigurationUpgrader {
		private readonly IList<ISubsetUpgrader> _subsetUpgraders;
		private readonly IConfigurationManager _configurationManager;
		private readonly Version _productVersion;
		private readonly IComponentLogger _logger;

		public ConfigurationUpgrader(Version productVersion, IVirtualServerWatcher virtualServerWatcher, 
			IConfigurationManager configurationManager, IComponentLogger logger, ISubsetUpgrader[] subsetUpgraders) {

			AdvancedGuard.CheckValuesNotNull(virtualServerWatcher, configurationManager, logger, subsetUpgraders);

			_subsetUpgraders = subsetUpgraders;
			_configurationManager = configurationManager;
			_productVersion = productVersion;
			_logger = logger;

			virtualServerWatcher.ServerActivated += delegate {
			    UpgradeConfiguration();
			};

            // Also runs right away, so a node that is already active is upgraded without waiting
            // for an activation event.
            UpgradeConfiguration();
		}

		private void UpgradeConfiguration() {
			var productVersionInConfigurationClustered = _configurationManager.Load<IProductVersionSubsetClustered>();
			var productVersionInConfigurationLocal = _configurationManager.Load<IProductVersionSubsetLocal>();

			// new Version throws if a stored string is null or not a valid version, so a malformed
			// stamp stops the upgrade before any upgrader runs.
			var productVersionInConfigurationClusteredObject = new Version(productVersionInConfigurationClustered.ProductVersion);
			var productVersionInConfigurationLocalObject = new Version(productVersionInConfigurationLocal.ProductVersion);

			var configurationVersionInfo = new ConfigurationVersionInfo(productVersionInConfigurationClusteredObject,
																		productVersionInConfigurationLocalObject,
																		_productVersion);

			if (configurationVersionInfo.ShouldBeUpgraded == false) {
				return;
			}

			LogUpgrading(productVersionInConfigurationLocalObject, productVersionInConfigurationClusteredObject);

			foreach (var subsetUpgrader in _subsetUpgraders) {
				subsetUpgrader.UpgradeSubset(configurationVersionInfo);
			}

			// Both stamps are saved only after every upgrader has returned; if one throws, the old
			// versions stay stored and the next check finds them again.
			string productVersionString = _productVersion.ToString();
			productVersionInConfigurationClustered.ProductVersion = productVersionString;
			productVersionInConfigurationLocal.ProductVersion = productVersionString;

			_configurationManager.Save(productVersionInConfigurationClustered);
			_configurationManager.Save(productVersionInConfigurationLocal);
		}

		private void LogUpgrading(Version productVersionInConfigurationLocal, Version productVersionInConfigurationClustered) {
			string message = string.Format("Product configuration will be upgraded. Product version={0}; Cluster configuration version={1}; Local configuration version={2}",
						_productVersion, productVersionInConfigurationClustered, productVersionInConfigurationLocal);
			_logger.Write(EventSeverity.Information, message);
		}
	}
}

/*
 * Base for subset upgraders. It holds the shared parameters and offers a helper that loads a
 * destination subset, lets the derived class fill it, and saves it. The helper acts only in two
 * cases: the subset type is marked cluster-stored and the clustered configuration is older than
 * the product, or it is marked file-stored and the local configuration is older.
 */
using System;
using Configuration.SecurityForExchange;
using Enterprise.Common;
using Enterprise.Common.Helpers;
using Enterprise.Common.Logging;
using Enterprise.Configuration;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Serialization;
using Enterprise.Configuration.Storage;

namespace Service.Configuration.ConfigurationVersioning {
	public abstract class SubsetUpgraderBase : ISubsetUpgrader {
		public abstract void UpgradeSubset(ConfigurationVersionInfo configurationVersionInfo);

		protected SubsetUpgraderBase(SubsetUpgraderBaseParameters parameters) {
			AdvancedGuard.CheckValuesNotNull(parameters);

			Parameters = parameters;
		}

		protected void UpgradeSubsetIsNecessary<TDestinationSubset>(ConfigurationVersionInfo configurationVersionInfo, Action<TDestinationSubset> upgradeDestinationSubset) {
			AdvancedGuard.CheckValuesNotNull(configurationVersionInfo);

			// Example: a type marked only with ClusterStoredAttribute, with clustered 2.0, local
			// 1.0 and product 2.0, is skipped, because the local version is weighed only for
			// file-stored types.
			if (ShouldSubsetBeUpgraded<TDestinationSubset>(typeof(ClusterStoredAttribute), configurationVersionInfo.ProductVersionInConfigurationClustered, configurationVersionInfo.ProductVersion) == false &&
				ShouldSubsetBeUpgraded<TDestinationSubset>(typeof(FileStoredAttribute), configurationVersionInfo.ProductVersionInConfigurationLocal, configurationVersionInfo.ProductVersion) == false) {
				return;
			}

			LogUpgrading<TDestinationSubset>();

			var destinationSubset = ConfigurationManagerExtension.Load<TDestinationSubset>(Parameters.ConfigurationManager);
			upgradeDestinationSubset.Invoke(destinationSubset);
			Parameters.ConfigurationManager.Save(destinationSubset);
		}

		protected SubsetUpgraderBaseParameters Parameters { get; private set; }

		private void LogUpgrading<TDestinationSubset>() {
			string message = string.Format("Subset {0} will be updated during configuration upgrading", typeof (TDestinationSubset));
			Parameters.Logger.Write(EventSeverity.Information, message);
		}

		private static bool ShouldSubsetBeUpgraded<TSubsetType>(Type expectingSubsetAttribute, Version configurationVersion, Version productVersion) {
			// A subset type carrying neither attribute is never upgraded through this helper.
			return ReflectionHelper.HasAttribute(typeof(TSubsetType), expectingSubsetAttribute) && configurationVersion < productVersion;
		}
	}
}

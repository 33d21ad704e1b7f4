/*
 * Carries the clustered and local configuration versions along with the running product version,
 * and decides whether an upgrade is due.
 */
using System;

namespace Service.Configuration.ConfigurationVersioning {
	public class ConfigurationVersionInfo {
		public ConfigurationVersionInfo(Version productVersionInConfigurationClustered, Version productVersionInConfigurationLocal, Version productVersion) {
			ProductVersionInConfigurationClustered = productVersionInConfigurationClustered;
			ProductVersionInConfigurationLocal = productVersionInConfigurationLocal;
			ProductVersion = productVersion;
		}

		public Version ProductVersionInConfigurationClustered { get; private set; }
		public Version ProductVersionInConfigurationLocal { get; private set; }
		public Version ProductVersion { get; private set; }
		/// <summary>
		/// True when either stored version is older than the product. For example, clustered 1.0,
		/// local 2.0 and product 2.0 give true; a newer stored version never counts.
		/// </summary>
		public bool ShouldBeUpgraded { get { return ProductVersionInConfigurationClustered < ProductVersion || ProductVersionInConfigurationLocal < ProductVersion; } }
	}
}

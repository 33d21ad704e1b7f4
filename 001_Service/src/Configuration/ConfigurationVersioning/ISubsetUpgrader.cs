/*
 * Contract for one step of a configuration upgrade, given the versions involved.
 */
namespace Service.Configuration.ConfigurationVersioning {
	public interface ISubsetUpgrader {
		void UpgradeSubset(ConfigurationVersionInfo configurationVersionInfo);
	}
}

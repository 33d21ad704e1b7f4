/*
 * Contract for upgrading one subset of configuration, given its version information.
 */
namespace Service.Configuration.ConfigurationVersioning
{
    public interface ISubsetUpgrader
    {
		void UpgradeSubset(ConfigurationVersionInfo configurationVersionInfo);
    }
}

/*
 * Carries three paths, set once by the constructor; the private setters keep them unchanged from
 * outside the class afterwards.
 */
namespace Exchange.Scanning.Antispam.Interfaces
{
    /// <summary>
    /// The paths Moebius starts with.
    /// </summary>
    public class MoebiusInitData
    {
        /// <summary>
        /// Null or empty paths are stored as given, with no check here.
        /// </summary>
        public MoebiusInitData(string dataBasePath, string servicePath, string pluginsPath)
        {
            DataBasePath = dataBasePath;
            ServicePath = servicePath;
            PluginsPath = pluginsPath;
        }

        public string DataBasePath { get; private set; }
        public string ServicePath { get; private set; }
        public string PluginsPath { get; private set; }
    }
}

// Stand-in for the native updater engine's COM interop (Updater.Interop): the settings of one
// update: sources, proxy and timeout. The stand-in reads Sources and DefaultSourcesUsage; it makes
// no connection, so the proxy and the timeout are carried but not used.
namespace Updater
{
    public class UpdateSettings
    {
        public UpdateSettings()
        {
            Sources = new string[0];
        }

        /// <summary>
        /// Folders, UNC paths or URLs, tried in order.
        /// </summary>
        public string[] Sources { get; set; }

        public DefaultSourcesUsage DefaultSourcesUsage { get; set; }

        public bool UseProxy { get; set; }

        public string ProxyAddress { get; set; }

        public int ProxyPort { get; set; }

        public bool BypassProxyForLocalAddresses { get; set; }

        public bool UseProxyAuthentication { get; set; }

        public string ProxyLogin { get; set; }

        public string ProxyPassword { get; set; }

        /// <summary>
        /// Seconds.
        /// </summary>
        public int ConnectionTimeout { get; set; }
    }
}

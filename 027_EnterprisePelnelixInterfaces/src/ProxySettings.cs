/*
 * Bundle of proxy options that is filled in once by the constructor and read through properties
 * whose setters are private.
 */
namespace Enterprise.Pelnelix.Interfaces
{
    public class ProxySettings
    {
        /// <summary>
        /// No argument is checked, so a null address, user or password, or any port number, is
        /// stored exactly as given.
        /// </summary>
        public ProxySettings(bool useProxy, string proxyAddress, int proxyPort, bool useProxyAuthentification, bool bypassProxyForLocalAdresses, string user, string password)
        {
            UseProxy = useProxy;
            ProxyAddress = proxyAddress;
            ProxyPort = proxyPort;
            UseProxyAuthentification = useProxyAuthentification;
            BypassProxyForLocalAdresses = bypassProxyForLocalAdresses;
            User = user;
            Password = password;
        }

        public bool UseProxy { get; private set; }

        public string ProxyAddress { get; private set; }

        public int ProxyPort { get; private set; }

        public bool UseProxyAuthentification { get; private set; }

        public bool BypassProxyForLocalAdresses { get; private set; }

        public string User { get; private set; }

        public string Password { get; private set; }
    }
}

using Enterprise.Configuration.Storage;

namespace Enterprise.Configuration.Subsets.Updates.Obsolete
{
    /// <summary>
    /// Updater connection settings of older versions, kept so that their stored data can still be read.
    /// </summary>
    [ClusterStored]
    public interface IUpdaterConnectionSettingsSubset
    {
        bool UseProxy { get; set; }

        string ProxyAddress { get; set; }

        [DefaultPropertyValue(8080)]
        int ProxyPort { get; set; }

        bool UseProxyAuthentification { get; set; }

        bool BypassProxyForLocalAdresses { get; set; }

        [DefaultPropertyValue(60)]
        int ConnectionTimeout { get; set; }
    }
}

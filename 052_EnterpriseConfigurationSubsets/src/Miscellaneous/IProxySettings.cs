using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Validation;

namespace Enterprise.Configuration.Subsets.Miscellaneous
{
    /// <summary>
    /// Proxy server used to reach the Internet, shared by the cluster.
    /// </summary>
    [ClusterStored]
    public interface IProxySettings
    {
        string ProxyAddress { get; set; }

        [IntRangeValidator(LowerBound = 1, UpperBound = 65535)]
        [DefaultPropertyValue(8080)]
        int ProxyPort { get; set; }

        bool UseProxyAuthentification { get; set; }

        [DefaultPropertyValue(true)]
        bool BypassProxyForLocalAdresses { get; set; }
    }
}

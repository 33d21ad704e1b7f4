/*
 * Cluster-stored proxy login and password, each marked [SensitiveInformation], with no defaults or
 * validators.
 */
using Enterprise.Common;
using Enterprise.Configuration.Storage;

namespace Enterprise.Configuration.Subsets.Miscellaneous
{
    [ClusterStored]
    public interface IProxyAuthenticationSettings
    {
        [SensitiveInformation]
        string Login { get; set; }

        [SensitiveInformation]
        string Password { get; set; }
    }
}

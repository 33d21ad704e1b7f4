/*
 * Declares one cluster-stored switch, ProtectionEnabled, whose declared default is false.
 */
using Enterprise.Configuration.Storage;

namespace Enterprise.Configuration.Subsets.Antivirus
{
    [ClusterStored]
    public interface IAntivirusGeneralSettings
    {
        [DefaultPropertyValue(false)]
        bool ProtectionEnabled { get; set; }
    }
}

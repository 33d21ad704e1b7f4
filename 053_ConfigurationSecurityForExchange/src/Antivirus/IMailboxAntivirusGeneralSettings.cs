using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Subsets.Antivirus;

namespace Configuration.SecurityForExchange.Antivirus
{
    /// <summary>
    /// Antivirus protection switch for mailbox scanning, shared by the cluster.
    /// </summary>
    [ClusterStored]
    public interface IMailboxAntivirusGeneralSettings : IAntivirusGeneralSettings
    {
    }
}

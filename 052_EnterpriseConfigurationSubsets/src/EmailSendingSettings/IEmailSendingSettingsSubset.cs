/*
 * Cluster-stored email settings: the inherited Exchange Web Services settings plus an unvalidated
 * administrator address.
 */
using Enterprise.Configuration.Storage;

namespace Enterprise.Configuration.Subsets.EmailSendingSettings
{
    [ClusterStored]
    public interface IEmailSendingSettingsSubset : IExchangeWebServicesSettings
    {
        string AdministratorEmailAddress { get; set; }
    }
}

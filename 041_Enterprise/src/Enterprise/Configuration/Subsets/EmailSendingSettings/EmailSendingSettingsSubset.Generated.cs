/*
 * Holds an administrator email address and a web service address as strings in a cluster-stored
 * subset. Neither has a default or validator attribute, so both begin null. Each setter stores the
 * value, fires SubsetAction when present, then calls ValidateProperty.
 */
namespace Enterprise.Configuration.Subsets.EmailSendingSettings
{
    using Enterprise.Configuration;
    using Enterprise.Configuration.CodeGenerationHelpers;                
    using Enterprise.Configuration.Persistence;
    using Enterprise.Configuration.Storage;
    using Enterprise.Configuration.Subsets.EmailSendingSettings;

    [PersistenceGenerated]
    [ClusterStored]
    public class EmailSendingSettingsSubset : IEmailSendingSettingsSubset 
    {
        private System.Action SubsetAction;
        
        public virtual string AdministratorEmailAddress
        {
            get
            {
                return _AdministratorEmailAddress;
            }
            set
            {
                // This setter does no format check. Whatever ValidateProperty applies runs only
                // after the value is stored and the callback has fired.
                _AdministratorEmailAddress = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "AdministratorEmailAddress");
            }
        }
        private string _AdministratorEmailAddress;
        
        public virtual string WebServiceAddress
        {
            get
            {
                return _WebServiceAddress;
            }
            set
            {
                // ExchangeWebServicesSettings has a property with the same name, but the two
                // classes keep separate fields.
                _WebServiceAddress = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "WebServiceAddress");
            }
        }
        private string _WebServiceAddress;
    }
}

/*
 * Holds a single WebServiceAddress string with the usual store, notify, validate setter. Unlike
 * the other subsets here, the class carries only PersistenceGenerated and no storage attribute,
 * and its usings leave out the Storage namespace.
 */
namespace Enterprise.Configuration.Subsets.EmailSendingSettings
{
    using Enterprise.Configuration;
    using Enterprise.Configuration.CodeGenerationHelpers;                
    using Enterprise.Configuration.Persistence;

    [PersistenceGenerated]
    public class ExchangeWebServicesSettings : IExchangeWebServicesSettings 
    {
        private System.Action SubsetAction;
        
        public virtual string WebServiceAddress
        {
            get
            {
                return _WebServiceAddress;
            }
            set
            {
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

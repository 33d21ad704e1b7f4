/*
 * Holds a proxy login and password as strings in a cluster-stored subset, both marked with
 * SensitiveInformation from Enterprise.Common. Each setter stores the value, fires SubsetAction
 * when present, then validates by name. With no defaults declared, both start null.
 */
namespace Enterprise.Configuration.Subsets.Miscellaneous
{
    using Enterprise.Common;
    using Enterprise.Configuration;
    using Enterprise.Configuration.CodeGenerationHelpers;                
    using Enterprise.Configuration.Persistence;
    using Enterprise.Configuration.Storage;
    using Enterprise.Configuration.Subsets.Miscellaneous;

    [PersistenceGenerated]
    [ClusterStored]
    public class ProxyAuthenticationSettings : IProxyAuthenticationSettings 
    {
        private System.Action SubsetAction;
        
        /// <summary>
        /// The attribute sits on the property only. The backing fields are ordinary private
        /// strings.
        /// </summary>
        [SensitiveInformation()]
        public virtual string Login
        {
            get
            {
                return _Login;
            }
            set
            {
                _Login = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "Login");
            }
        }
        private string _Login;
        
        [SensitiveInformation()]
        public virtual string Password
        {
            get
            {
                return _Password;
            }
            set
            {
                // The value is stored in the field before the callback runs, so handlers see the
                // new password value.
                _Password = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "Password");
            }
        }
        private string _Password;
    }
}

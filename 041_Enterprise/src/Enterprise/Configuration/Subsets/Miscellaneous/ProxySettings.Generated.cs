/*
 * Holds proxy connection settings for a cluster-stored subset: address, port, whether to
 * authenticate and whether local addresses bypass the proxy. Setters store the value, fire
 * SubsetAction when present, then call ValidateProperty. Only the port has a range attribute.
 */
namespace Enterprise.Configuration.Subsets.Miscellaneous
{
    using Enterprise.Configuration;
    using Enterprise.Configuration.CodeGenerationHelpers;                
    using Enterprise.Configuration.Persistence;
    using Enterprise.Configuration.Storage;
    using Enterprise.Configuration.Subsets.Miscellaneous;
    using Enterprise.Configuration.Validation;

    [ClusterStored]
    [PersistenceGenerated]
    public class ProxySettings : IProxySettings 
    {
        private System.Action SubsetAction;
        
        /// <summary>
        /// No default is declared, so the address is null until set, and this class does not check
        /// its format.
        /// </summary>
        public virtual string ProxyAddress
        {
            get
            {
                return _ProxyAddress;
            }
            set
            {
                _ProxyAddress = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "ProxyAddress");
            }
        }
        private string _ProxyAddress;
        
        /// <summary>
        /// The bounds 1 and 65535 cover the TCP and UDP port numbers except port 0. The default
        /// 8080 lies inside them.
        /// </summary>
        [IntRangeValidator(LowerBound = 1, UpperBound = 65535, Negated = false, Ruleset = "")]
        [DefaultPropertyValue(Values = new object[] {8080})]
        public virtual int ProxyPort
        {
            get
            {
                return _ProxyPort;
            }
            set
            {
                // The port field starts at 0, outside the 1 to 65535 bounds, until the default or
                // another value is assigned.
                _ProxyPort = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "ProxyPort");
            }
        }
        private int _ProxyPort;
        
        /// <summary>
        /// There is no default attribute, so this flag starts false.
        /// </summary>
        public virtual bool UseProxyAuthentification
        {
            get
            {
                return _UseProxyAuthentification;
            }
            set
            {
                _UseProxyAuthentification = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "UseProxyAuthentification");
            }
        }
        private bool _UseProxyAuthentification;
        
        /// <summary>
        /// The declared default is true. The spelling Adresses is part of the property name and
        /// also of the string passed to ValidateProperty.
        /// </summary>
        [DefaultPropertyValue(Values = new object[] {true})]
        public virtual bool BypassProxyForLocalAdresses
        {
            get
            {
                return _BypassProxyForLocalAdresses;
            }
            set
            {
                _BypassProxyForLocalAdresses = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "BypassProxyForLocalAdresses");
            }
        }
        private bool _BypassProxyForLocalAdresses;
    }
}

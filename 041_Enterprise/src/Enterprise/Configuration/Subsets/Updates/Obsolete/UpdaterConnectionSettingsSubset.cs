/*
 * Holds proxy and timeout settings for updater connections: a proxy switch, the proxy address and
 * port, authentication and local-bypass flags, and a connection timeout. Setters store the value,
 * invoke SubsetAction when it is set, then call ValidateProperty by name. Two properties carry
 * range rules and the address carries a regex rule that depends on UseProxy; the constructor
 * assigns nothing, so the range defaults exist only as attributes.
 */
namespace Enterprise.Configuration.Subsets.Updates.Obsolete {
    #pragma warning disable 1591
    
    
    /// <summary>
    ///  Subset for storing connection settings.
    /// </summary>
    [global::Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    [global::Enterprise.Configuration.Storage.ClusterStoredAttribute()]
    public class UpdaterConnectionSettingsSubset : IUpdaterConnectionSettingsSubset {
        
        /// <summary>
        /// Change callback that every setter runs after the store when it is non-null; nothing in
        /// this class assigns it.
        /// </summary>
        private global::System.Action SubsetAction;
        
        /// <summary>
        /// The pattern on ProxyAddress is tied to this flag being true; no other field in this
        /// class depends on it.
        /// </summary>
        private bool useProxy;
        
        private string proxyAddress;
        
        /// <summary>
        /// The empty constructor leaves this at 0, below the rule's lower bound of 1; the 8080
        /// default is declared only through the attribute.
        /// </summary>
        private int proxyPort;
        
        /// <summary>
        /// Plain flags with no validation attributes; nothing in this class ties
        /// UseProxyAuthentification to any login data.
        /// </summary>
        private bool useProxyAuthentification;
        
        private bool bypassProxyForLocalAdresses;
        
        /// <summary>
        /// In seconds per the doc comment. The range attribute allows 1 to 86400, that is one
        /// second up to 24 hours, with a declared default of 60 (one minute); like proxyPort, the
        /// field itself starts at 0.
        /// </summary>
        private int connectionTimeout;
        
        /// <summary>
        ///  Subset for storing connection settings.
        /// </summary>
        public UpdaterConnectionSettingsSubset() {
        }
        
        /// <summary>
        ///  Enable proxy support.
        /// </summary>
        public virtual bool UseProxy {
            get {
                return this.useProxy;
            }
            set {
                this.useProxy = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "UseProxy");
            }
        }
        
        /// <summary>
        ///  Address of proxyserver.
        /// </summary>
        [global::Enterprise.Configuration.Subsets.Validation.MustMatchRegexIfOtherPropertyMatchesAttribute(RegularExpression=@"(^(([a-zA-Z0-9]([a-zA-Z0-9\-]*[a-zA-Z0-9])?)(\.(?=[a-zA-Z0-9]))?)+$|(([01]?\d{1,2}|2[0-4]\d|25[0-5])\.){3}([01]?\d{1,2}|2[0-4]\d|25[0-5]))", OtherPropertyName="UseProxy", OtherPropertyValue=true, MessageTemplateResourceId="Update_ProxyServerAddressMustBeSpecified", Negated=false, Ruleset="")]
        public virtual string ProxyAddress {
            get {
                return this.proxyAddress;
            }
            set {
                this.proxyAddress = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ProxyAddress");
            }
        }
        
        /// <summary>
        ///  Port of proxyserver.
        /// </summary>
        [global::Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
            8080})]
        [global::Enterprise.Configuration.Validation.IntRangeValidatorAttribute(LowerBound=1, UpperBound=65535, Negated=false, Ruleset="")]
        public virtual int ProxyPort {
            get {
                return this.proxyPort;
            }
            set {
                // Stored before validation, so an out-of-range port such as 70000 is already in
                // the field when ValidateProperty runs.
                this.proxyPort = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ProxyPort");
            }
        }
        
        /// <summary>
        ///  Use authentication for proxyserver.
        /// </summary>
        public virtual bool UseProxyAuthentification {
            get {
                return this.useProxyAuthentification;
            }
            set {
                this.useProxyAuthentification = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "UseProxyAuthentification");
            }
        }
        
        /// <summary>
        ///  Disable proxy for local adresses.
        /// </summary>
        public virtual bool BypassProxyForLocalAdresses {
            get {
                return this.bypassProxyForLocalAdresses;
            }
            set {
                this.bypassProxyForLocalAdresses = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "BypassProxyForLocalAdresses");
            }
        }
        
        /// <summary>
        ///  TCP/IP timeout when connecting to the server (in seconds).
        /// </summary>
        [global::Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
            60})]
        [global::Enterprise.Configuration.Validation.IntRangeValidatorAttribute(LowerBound=1, UpperBound=86400, Negated=false, Ruleset="")]
        public virtual int ConnectionTimeout {
            get {
                return this.connectionTimeout;
            }
            set {
                this.connectionTimeout = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ConnectionTimeout");
            }
        }
    }
}

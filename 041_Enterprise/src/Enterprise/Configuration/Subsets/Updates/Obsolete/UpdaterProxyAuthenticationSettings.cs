/*
 * Holds the login and password for proxy authentication as two string properties, each marked with
 * SensitiveInformationAttribute. Each setter stores the value, invokes SubsetAction when it is
 * set, then calls ValidateProperty by name.
 */
namespace Enterprise.Configuration.Subsets.Updates.Obsolete {
    #pragma warning disable 1591
    
    
    /// <summary>
    ///  Store proxyserver authentication settings.
    /// </summary>
    [global::Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    [global::Enterprise.Configuration.Storage.ClusterStoredAttribute()]
    public class UpdaterProxyAuthenticationSettings : IUpdaterProxyAuthenticationSettings {
        
        /// <summary>
        /// Change callback; nothing in this class assigns it.
        /// </summary>
        private global::System.Action SubsetAction;
        
        private string login;
        
        /// <summary>
        /// Neither property declares a validation attribute, and this class applies no handling of
        /// its own for the sensitive marker; values, null included, are stored as given.
        /// </summary>
        private string password;
        
        /// <summary>
        ///  Store proxyserver authentication settings.
        /// </summary>
        public UpdaterProxyAuthenticationSettings() {
        }
        
        /// <summary>
        ///  Username.
        /// </summary>
        [global::Enterprise.Common.SensitiveInformationAttribute()]
        public virtual string Login {
            get {
                return this.login;
            }
            set {
                this.login = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Login");
            }
        }
        
        /// <summary>
        ///  Password.
        /// </summary>
        [global::Enterprise.Common.SensitiveInformationAttribute()]
        public virtual string Password {
            get {
                return this.password;
            }
            set {
                this.password = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Password");
            }
        }
    }
}

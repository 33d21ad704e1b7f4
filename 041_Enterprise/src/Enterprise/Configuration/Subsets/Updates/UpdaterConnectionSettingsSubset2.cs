/*
 * Keeps a reduced set of updater connection settings, a proxy on/off flag and a connection
 * timeout, without the address, port and authentication fields of UpdaterConnectionSettingsSubset
 * in the Obsolete namespace. Each setter stores the value, invokes SubsetAction when it is set,
 * then calls ValidateProperty by name.
 */
namespace Enterprise.Configuration.Subsets.Updates {
    #pragma warning disable 1591
    
    
    /// <summary>
    ///  Subset for storing updater connection settings.
    /// </summary>
    [global::Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    [global::Enterprise.Configuration.Storage.ClusterStoredAttribute()]
    public class UpdaterConnectionSettingsSubset2 : IUpdaterConnectionSettingsSubset2 {
        
        /// <summary>
        /// Change callback; nothing in this class assigns it.
        /// </summary>
        private global::System.Action SubsetAction;
        
        private bool useProxy;
        
        /// <summary>
        /// In seconds. The attribute bounds it to 1 through 86400 (up to 24 hours) with a declared
        /// default of 60, but the empty constructor leaves the field at 0.
        /// </summary>
        private int connectionTimeout;
        
        /// <summary>
        ///  Subset for storing updater connection settings.
        /// </summary>
        public UpdaterConnectionSettingsSubset2() {
        }
        
        /// <summary>
        ///  Use proxy for connections.
        /// </summary>
        public virtual bool UseProxy {
            get {
                return this.useProxy;
            }
            set {
                // Unlike UseProxy in the Obsolete class, where ProxyAddress's pattern depends on
                // it, no rule here reads this flag.
                this.useProxy = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "UseProxy");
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

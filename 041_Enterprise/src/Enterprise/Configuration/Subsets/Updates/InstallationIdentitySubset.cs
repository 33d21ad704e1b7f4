/*
 * Keeps a single GUID installation identifier in a file-stored subset; its setter stores the
 * value, fires SubsetAction when one is set, then calls ValidateProperty with the property's name.
 */
namespace Enterprise.Configuration.Subsets.Updates {
    #pragma warning disable 1591
    
    
    /// <summary>
    ///  Installation identity.
    /// </summary>
    [global::Enterprise.Configuration.Storage.FileStoredAttribute()]
    [global::Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    public class InstallationIdentitySubset : IInstallationIdentitySubset {
        
        private global::System.Action SubsetAction;
        
        /// <summary>
        /// Guid is a value type, so the property can never be null; no constructor code or default
        /// attribute assigns it.
        /// </summary>
        private global::System.Guid installationIdentifier;
        
        /// <summary>
        ///  Installation identity.
        /// </summary>
        public InstallationIdentitySubset() {
        }
        
        /// <summary>
        ///  Installation ID.
        /// </summary>
        public virtual global::System.Guid InstallationIdentifier {
            get {
                return this.installationIdentifier;
            }
            set {
                this.installationIdentifier = value;
                if ((this.SubsetAction != null)) {
                    this.SubsetAction();
                }
                global::Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "InstallationIdentifier");
            }
        }
    }
}

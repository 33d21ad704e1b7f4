/*
 * Records a server's Version and InstallationPath as strings in an explicitly stored subset. Both
 * setters store the value, fire SubsetAction if set, then validate by property name. No defaults
 * are declared, so both are null until assigned.
 */
namespace Enterprise.Configuration.Subsets.DeploymentInformation
{
    using Enterprise.Configuration;
    using Enterprise.Configuration.CodeGenerationHelpers;                
    using Enterprise.Configuration.Persistence;
    using Enterprise.Configuration.Storage;
    using Enterprise.Configuration.Subsets.DeploymentInformation;

    [PersistenceGenerated]
    [ExplicitlyStored]
    public class ServerInformationSubset : IServerInformationSubset 
    {
        private System.Action SubsetAction;
        
        public virtual string Version
        {
            get
            {
                return _Version;
            }
            set
            {
                // Version is a string here, so values are stored verbatim, with no numeric parsing
                // or comparison in this class.
                _Version = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "Version");
            }
        }
        private string _Version;
        
        public virtual string InstallationPath
        {
            get
            {
                return _InstallationPath;
            }
            set
            {
                // The path is also stored verbatim, with no check in this setter.
                _InstallationPath = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "InstallationPath");
            }
        }
        private string _InstallationPath;
    }
}

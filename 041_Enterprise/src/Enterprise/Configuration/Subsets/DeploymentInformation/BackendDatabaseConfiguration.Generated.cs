/*
 * Holds the SQL Server name and the database name as two plain strings in a file-stored subset.
 * Neither property declares a default or a validator attribute. Both start as null, and any
 * string, including an empty one, is stored before SubsetAction fires and ValidateProperty is
 * called.
 */
namespace Enterprise.Configuration.Subsets.DeploymentInformation
{
    using Enterprise.Configuration;
    using Enterprise.Configuration.CodeGenerationHelpers;                
    using Enterprise.Configuration.Persistence;
    using Enterprise.Configuration.Storage;
    using Enterprise.Configuration.Subsets.DeploymentInformation;

    [PersistenceGenerated]
    [FileStored]
    public class BackendDatabaseConfiguration : IBackendDatabaseConfiguration 
    {
        private System.Action SubsetAction;
        
        public virtual string SqlServerName
        {
            get
            {
                return _SqlServerName;
            }
            set
            {
                // Assignment comes first, so a SubsetAction handler can read both names. One of
                // them may still be null if only this one has been set.
                _SqlServerName = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "SqlServerName");
            }
        }
        private string _SqlServerName;
        
        public virtual string DatabaseName
        {
            get
            {
                return _DatabaseName;
            }
            set
            {
                _DatabaseName = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "DatabaseName");
            }
        }
        private string _DatabaseName;
    }
}

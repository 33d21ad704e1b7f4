/*
 * Represents one component by a single ComponentId string, and DeploymentInformation keeps a list
 * of these. The setter stores the value, fires SubsetAction when present, then validates. No
 * default is declared, so the id is null until set.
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
    public class ComponentInformation : IComponentInformation 
    {
        private System.Action SubsetAction;
        
        public virtual string ComponentId
        {
            get
            {
                return _ComponentId;
            }
            set
            {
                // Null and empty ids are written to the field as given, before validation runs.
                _ComponentId = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "ComponentId");
            }
        }
        private string _ComponentId;
    }
}

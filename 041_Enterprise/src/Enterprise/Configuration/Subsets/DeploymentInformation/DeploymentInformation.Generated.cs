/*
 * Holds the list of ComponentInformation entries, exposed two ways over one backing field. The
 * explicit IDeploymentInformation.Components view returns the stored list. The public array view
 * converts through CodeGenerationHelper. Both setters replace the backing list.
 */
namespace Enterprise.Configuration.Subsets.DeploymentInformation
{
    using Enterprise.Configuration;
    using Enterprise.Configuration.CodeGenerationHelpers;                
    using Enterprise.Configuration.Persistence;
    using Enterprise.Configuration.Storage;
    using Enterprise.Configuration.Subsets.DeploymentInformation;
    using System.Collections.Generic;

    [PersistenceGenerated]
    [ExplicitlyStored]
    public class DeploymentInformation : IDeploymentInformation 
    {
        private System.Action SubsetAction;
        
        ICollection<IComponentInformation> IDeploymentInformation.Components
        {
            get
            {
                return _Components;
            }
            set
            {
                // After CheckValue, the cast on the next line fails with InvalidCastException for
                // any non-null collection of another type, such as a plain List.
                CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Persistence.InterfacesObservableList<ComponentInformation, IComponentInformation>));
                _Components = ((InterfacesObservableList<ComponentInformation, IComponentInformation>)(value));
                if (SubsetAction != null) 
                {
                    // SetActionOnModify receives the new list and the callback before the callback
                    // fires for the replacement. Without a callback, neither call is made.
                    CodeGenerationHelper.SetActionOnModify(_Components, SubsetAction);
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "Components");
            }
        }
        private InterfacesObservableList<ComponentInformation, IComponentInformation> _Components;
        
        public virtual ComponentInformation[] Components
        {
            get
            {
                return ((ComponentInformation[])(CodeGenerationHelper.ToArray<ComponentInformation>(_Components)));
            }
            set
            {
                // This setter passes SubsetAction to ToList instead of invoking it, and it makes
                // no ValidateProperty call.
                _Components = ((InterfacesObservableList<ComponentInformation, IComponentInformation>)(CodeGenerationHelper.ToList<ComponentInformation>(typeof(Enterprise.Configuration.Persistence.InterfacesObservableList<ComponentInformation, IComponentInformation>), value, SubsetAction)));
            }
        }
    }
}

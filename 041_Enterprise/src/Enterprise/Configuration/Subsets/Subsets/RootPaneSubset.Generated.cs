/*
 * Keeps a list of server names for a file-stored subset in one ObservableList<string>, exposed as
 * the interface's IList<string> and as a public string array. Interface assignments are
 * type-checked, hooked to SubsetAction and validated. Array assignments are converted through
 * ToList.
 */
namespace Enterprise.Configuration.Subsets.Subsets
{
    using Enterprise.Configuration;
    using Enterprise.Configuration.CodeGenerationHelpers;                
    using Enterprise.Configuration.Persistence;
    using Enterprise.Configuration.Storage;
    using Enterprise.Configuration.Subsets.Subsets;
    using System.Collections.Generic;

    [PersistenceGenerated]
    [FileStored]
    public class RootPaneSubset : IRootPaneSubset 
    {
        private System.Action SubsetAction;
        
        IList<string> IRootPaneSubset.Servers
        {
            get
            {
                return _Servers;
            }
            set
            {
                // Through the cast below, this rejects any non-null IList<string> other than an
                // ObservableList<string>, such as a string[].
                CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Persistence.ObservableList<string>));
                _Servers = ((ObservableList<string>)(value));
                if (SubsetAction != null) 
                {
                    CodeGenerationHelper.SetActionOnModify(_Servers, SubsetAction);
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "Servers");
            }
        }
        private ObservableList<string> _Servers;
        
        public virtual string[] Servers
        {
            get
            {
                // The array view is produced by ToArray from the backing list, while the interface
                // getter returns the list object itself.
                return ((string[])(CodeGenerationHelper.ToArray<string>(_Servers)));
            }
            set
            {
                _Servers = ((ObservableList<string>)(CodeGenerationHelper.ToList<string>(typeof(Enterprise.Configuration.Persistence.ObservableList<string>), value, SubsetAction)));
            }
        }
    }
}

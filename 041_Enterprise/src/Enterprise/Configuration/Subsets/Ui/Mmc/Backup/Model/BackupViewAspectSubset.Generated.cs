/*
 * Holds the ordered list of BackupGridColumnProperties for a file-stored view subset. One
 * InterfacesObservableList field backs two views. The explicit IList<IBackupGridColumnProperties>
 * view returns the list itself, and the public BackupGridColumnProperties array view converts
 * through CodeGenerationHelper.
 */
namespace Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model
{
    using Enterprise.Configuration;
    using Enterprise.Configuration.CodeGenerationHelpers;                
    using Enterprise.Configuration.Persistence;
    using Enterprise.Configuration.Storage;
    using Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model;
    using System.Collections.Generic;

    [PersistenceGenerated]
    [FileStored]
    public class BackupViewAspectSubset : IBackupViewAspectSubset 
    {
        private System.Action SubsetAction;
        
        IList<IBackupGridColumnProperties> IBackupViewAspectSubset.BackupGridColumnProperties
        {
            get
            {
                return _BackupGridColumnProperties;
            }
            set
            {
                // Only an InterfacesObservableList<BackupGridColumnProperties,
                // IBackupGridColumnProperties> survives the cast below. Other IList
                // implementations with the same element interface do not.
                CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Persistence.InterfacesObservableList<BackupGridColumnProperties, IBackupGridColumnProperties>));
                _BackupGridColumnProperties = ((InterfacesObservableList<BackupGridColumnProperties, IBackupGridColumnProperties>)(value));
                if (SubsetAction != null) 
                {
                    // The list is handed to SetActionOnModify together with the callback before
                    // the callback reports the replacement. With no callback, both steps are
                    // skipped.
                    CodeGenerationHelper.SetActionOnModify(_BackupGridColumnProperties, SubsetAction);
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "BackupGridColumnProperties");
            }
        }
        private InterfacesObservableList<BackupGridColumnProperties, IBackupGridColumnProperties> _BackupGridColumnProperties;
        
        public virtual BackupGridColumnProperties[] BackupGridColumnProperties
        {
            get
            {
                // The property and its element type share the name BackupGridColumnProperties. In
                // these type arguments and casts, the name denotes the class.
                return ((BackupGridColumnProperties[])(CodeGenerationHelper.ToArray<BackupGridColumnProperties>(_BackupGridColumnProperties)));
            }
            set
            {
                // Array assignments go through ToList with the callback and make no direct
                // SubsetAction or ValidateProperty call.
                _BackupGridColumnProperties = ((InterfacesObservableList<BackupGridColumnProperties, IBackupGridColumnProperties>)(CodeGenerationHelper.ToList<BackupGridColumnProperties>(typeof(Enterprise.Configuration.Persistence.InterfacesObservableList<BackupGridColumnProperties, IBackupGridColumnProperties>), value, SubsetAction)));
            }
        }
    }
}

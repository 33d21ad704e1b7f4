/*
 * Describes one grid column by name, visibility and display position, and BackupViewAspectSubset
 * holds a list of these. Each setter stores the value, fires SubsetAction when present, then calls
 * ValidateProperty. There are no defaults or range attributes, so a new instance has a null name,
 * IsVisible false and DisplayOrder 0.
 */
namespace Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model
{
    using Enterprise.Configuration;
    using Enterprise.Configuration.CodeGenerationHelpers;                
    using Enterprise.Configuration.Persistence;
    using Enterprise.Configuration.Storage;
    using Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model;

    [FileStored]
    [PersistenceGenerated]
    public class BackupGridColumnProperties : IBackupGridColumnProperties 
    {
        private System.Action SubsetAction;
        
        public virtual string ColumnName
        {
            get
            {
                return _ColumnName;
            }
            set
            {
                _ColumnName = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "ColumnName");
            }
        }
        private string _ColumnName;
        
        /// <summary>
        /// With no default attribute, IsVisible reads false until set.
        /// </summary>
        public virtual bool IsVisible
        {
            get
            {
                return _IsVisible;
            }
            set
            {
                _IsVisible = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "IsVisible");
            }
        }
        private bool _IsVisible;
        
        /// <summary>
        /// Any int is accepted here, including negatives or values repeated across columns. This
        /// class does not compare orders between instances.
        /// </summary>
        public virtual int DisplayOrder
        {
            get
            {
                return _DisplayOrder;
            }
            set
            {
                _DisplayOrder = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "DisplayOrder");
            }
        }
        private int _DisplayOrder;
    }
}

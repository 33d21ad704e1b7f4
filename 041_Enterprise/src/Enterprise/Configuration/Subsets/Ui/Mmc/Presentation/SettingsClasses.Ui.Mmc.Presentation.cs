#pragma warning disable 1591

namespace Enterprise.Configuration.Subsets.Ui.Mmc.Presentation
{
    /// <summary>
    /// The MmcLoggerSubset class is part of the StoredSubsetTypes configuration template.
    /// <para/>Defines configuration of the logger for MMC application.
    /// </summary>
    [global::Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    [global::Enterprise.Configuration.Storage.FileStoredAttribute()]
    public class MmcLoggerSubset : global::Enterprise.Configuration.Subsets.Ui.Mmc.Presentation.IMmcLoggerSubset
    {
        
        /// <summary>
        /// A single flag. Its change action runs on each set, even when the value does not change.
        /// </summary>
        private System.Action SubsetAction;
        
        private bool _enabled;
        
        /// <summary>
        /// MmcLoggerSubset constructor
        /// </summary>
        public MmcLoggerSubset()
        {
        }
        
        /// <summary>
        /// <para/>Says whether the logger is enabled by default.
        /// </summary>
        [global::Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
            false})]
        public virtual bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                // The attribute above declares false as the default. A new instance also starts
                // with false because the field is a bool.
                this._enabled = value;
                if ((this.SubsetAction != null))
                {
                    this.SubsetAction();
                }
                Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Enabled");
            }
        }
    }
}
#pragma warning restore 1591

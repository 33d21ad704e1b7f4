/*
 * Describes limits for a file-stored backup store: an optional age cap in days, an optional size
 * cap in megabytes, a cap on object count and a pending-queue length. Each of the first two caps
 * is a Use flag plus a value, and both flags are declared true by default. Setters store the
 * value, notify SubsetAction when set, then call ValidateProperty with the property name. Three of
 * the integers carry IntRangeValidator bounds.
 */
namespace Enterprise.Configuration.Subsets.Backup
{
    using Enterprise.Configuration;
    using Enterprise.Configuration.CodeGenerationHelpers;                
    using Enterprise.Configuration.Persistence;
    using Enterprise.Configuration.Storage;
    using Enterprise.Configuration.Subsets.Backup;
    using Enterprise.Configuration.Validation;

    [FileStored]
    [PersistenceGenerated]
    public class BackupConfigurationSubset : IBackupConfigurationSubset 
    {
        private System.Action SubsetAction;
        
        [DefaultPropertyValue(Values = new object[] {true})]
        public virtual bool UseMaxDaysSpentInStorage
        {
            get
            {
                return _UseMaxDaysSpentInStorage;
            }
            set
            {
                // Only the flag is stored here. This setter neither checks nor changes
                // MaxDaysSpentInStorage, so the day value keeps its setting when the flag is
                // turned off.
                _UseMaxDaysSpentInStorage = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "UseMaxDaysSpentInStorage");
            }
        }
        private bool _UseMaxDaysSpentInStorage;
        
        /// <summary>
        /// The bounds are 1 and 365 with Negated false. The default 45 lies between them, while 0
        /// or 400 fall outside.
        /// </summary>
        [IntRangeValidator(LowerBound = 1, UpperBound = 365, Negated = false, Ruleset = "")]
        [DefaultPropertyValue(Values = new object[] {45})]
        public virtual int MaxDaysSpentInStorage
        {
            get
            {
                return _MaxDaysSpentInStorage;
            }
            set
            {
                // The value is stored before ValidateProperty runs, so an out-of-range number such
                // as 0 is already in the field when validation is reached.
                _MaxDaysSpentInStorage = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "MaxDaysSpentInStorage");
            }
        }
        private int _MaxDaysSpentInStorage;
        
        [DefaultPropertyValue(Values = new object[] {true})]
        public virtual bool UseMaxStorageSizeInMegaBytes
        {
            get
            {
                return _UseMaxStorageSizeInMegaBytes;
            }
            set
            {
                _UseMaxStorageSizeInMegaBytes = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "UseMaxStorageSizeInMegaBytes");
            }
        }
        private bool _UseMaxStorageSizeInMegaBytes;
        
        /// <summary>
        /// The bounds run from 1 to 1048576 megabytes, which is 1024 × 1024. The default 5120 is 5
        /// × 1024.
        /// </summary>
        [IntRangeValidator(LowerBound = 1, UpperBound = 1048576, Negated = false, Ruleset = "")]
        [DefaultPropertyValue(Values = new object[] {5120})]
        public virtual int MaxStorageSizeInMegaBytes
        {
            get
            {
                return _MaxStorageSizeInMegaBytes;
            }
            set
            {
                _MaxStorageSizeInMegaBytes = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "MaxStorageSizeInMegaBytes");
            }
        }
        private int _MaxStorageSizeInMegaBytes;
        
        /// <summary>
        /// The lower bound is 10000, so small counts such as 1 fall outside, unlike the other
        /// limits. The default 1000000 sits between 10000 and 3000000.
        /// </summary>
        [IntRangeValidator(LowerBound = 10000, UpperBound = 3000000, Negated = false, Ruleset = "")]
        [DefaultPropertyValue(Values = new object[] {1000000})]
        public virtual int MaxObjectsInStore
        {
            get
            {
                return _MaxObjectsInStore;
            }
            set
            {
                _MaxObjectsInStore = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "MaxObjectsInStore");
            }
        }
        private int _MaxObjectsInStore;
        
        /// <summary>
        /// This property has no range attribute, so any int, including zero or a negative, reaches
        /// the field and ValidateProperty without declared bounds.
        /// </summary>
        [DefaultPropertyValue(Values = new object[] {10000})]
        public virtual int MaxPendingObjectsInQueue
        {
            get
            {
                return _MaxPendingObjectsInQueue;
            }
            set
            {
                _MaxPendingObjectsInQueue = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "MaxPendingObjectsInQueue");
            }
        }
        private int _MaxPendingObjectsInQueue;
    }
}

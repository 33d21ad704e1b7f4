/*
 * Holds four choices about how scanned content is handled: an AntivirusAction for infected items,
 * AntivirusRestrictedAction values for protected and corrupted items, and a flag for keeping an
 * original copy in backup. Every setter follows the same order. It stores the value, invokes
 * SubsetAction if one is present, then calls CodeGenerationHelper.ValidateProperty with the
 * property's name. The DefaultPropertyValue attributes only declare defaults. The backing fields
 * have no initializers, so they hold their C# defaults until something assigns them.
 */
namespace Enterprise.Configuration.Subsets.Antivirus
{
    using Enterprise.Configuration;
    using Enterprise.Configuration.CodeGenerationHelpers;                
    using Enterprise.Configuration.Persistence;
    using Enterprise.Configuration.Storage;
    using Enterprise.Configuration.Subsets.Antivirus;

    [PersistenceGenerated]
    [ClusterStored]
    public class AntivirusActionSettings : IAntivirusActionSettings 
    {
        /// <summary>
        /// Change callback shared by every setter in this class. When it is null, a set still
        /// stores and validates but notifies nothing.
        /// </summary>
        private System.Action SubsetAction;
        
        /// <summary>
        /// A newly created subset deletes the infected objects from the message (Clean) unless
        /// configured otherwise; the original is kept in backup (BackupBeforeAction).
        /// </summary>
        [DefaultPropertyValue(Values = new object[] {AntivirusAction.Clean})]
        public virtual AntivirusAction Infected
        {
            get
            {
                return _Infected;
            }
            set
            {
                // The field is written before the callback runs, so a SubsetAction handler that
                // reads Infected already sees the new value.
                _Infected = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                // Validation runs last. By the time ValidateProperty is reached, the value is
                // already stored and the callback has already fired, whatever validation then
                // does.
                CodeGenerationHelper.ValidateProperty(this, "Infected");
            }
        }
        private AntivirusAction _Infected;
        
        [DefaultPropertyValue(Values = new object[] {AntivirusRestrictedAction.Skip})]
        public virtual AntivirusRestrictedAction Protected
        {
            get
            {
                return _Protected;
            }
            set
            {
                _Protected = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "Protected");
            }
        }
        private AntivirusRestrictedAction _Protected;
        
        [DefaultPropertyValue(Values = new object[] {AntivirusRestrictedAction.Skip})]
        public virtual AntivirusRestrictedAction Corrupted
        {
            get
            {
                return _Corrupted;
            }
            set
            {
                _Corrupted = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "Corrupted");
            }
        }
        private AntivirusRestrictedAction _Corrupted;
        
        [DefaultPropertyValue(Values = new object[] {true})]
        public virtual bool SaveOriginalCopyToBackup
        {
            get
            {
                return _SaveOriginalCopyToBackup;
            }
            set
            {
                _SaveOriginalCopyToBackup = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "SaveOriginalCopyToBackup");
            }
        }
        private bool _SaveOriginalCopyToBackup;
    }
}

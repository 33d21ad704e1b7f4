/*
 * Stores the single ProtectionEnabled switch using the same store, notify, validate setter as the
 * other generated subsets. The declared default of false matches the bool field's own initial
 * value.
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
    public class AntivirusGeneralSettings : IAntivirusGeneralSettings 
    {
        /// <summary>
        /// Invoked after each change when set. When null, the setter only stores and validates.
        /// </summary>
        private System.Action SubsetAction;
        
        [DefaultPropertyValue(Values = new object[] {false})]
        public virtual bool ProtectionEnabled
        {
            get
            {
                return _ProtectionEnabled;
            }
            set
            {
                _ProtectionEnabled = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "ProtectionEnabled");
            }
        }
        private bool _ProtectionEnabled;
    }
}

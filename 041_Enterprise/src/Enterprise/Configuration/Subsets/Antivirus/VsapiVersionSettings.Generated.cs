/*
 * Keeps one unsigned Version number for a file-stored subset, declared with a default of 1u. Its
 * setter stores the value, fires SubsetAction when present, then validates by name.
 */
namespace Enterprise.Configuration.Subsets.Antivirus
{
    using Enterprise.Configuration;
    using Enterprise.Configuration.CodeGenerationHelpers;                
    using Enterprise.Configuration.Persistence;
    using Enterprise.Configuration.Storage;
    using Enterprise.Configuration.Subsets.Antivirus;

    [PersistenceGenerated]
    [FileStored]
    public class VsapiVersionSettings : IVsapiVersionSettings 
    {
        private System.Action SubsetAction;
        
        [DefaultPropertyValue(Values = new object[] {1u})]
        public virtual uint Version
        {
            get
            {
                return _Version;
            }
            set
            {
                // Because the field is uint it cannot hold negatives, and until assigned it is 0
                // rather than the declared 1u.
                _Version = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "Version");
            }
        }
        private uint _Version;
    }
}

/*
 * Holds ExpirationDays for a cluster-stored licensing subset, declared with a default of 15 and
 * IntRangeValidator bounds of 1 and 30. The setter stores the value, fires SubsetAction when
 * present, then validates by name.
 */
namespace Enterprise.Configuration.Subsets.Licensing
{
    using Enterprise.Configuration;
    using Enterprise.Configuration.CodeGenerationHelpers;                
    using Enterprise.Configuration.Persistence;
    using Enterprise.Configuration.Storage;
    using Enterprise.Configuration.Subsets.Licensing;
    using Enterprise.Configuration.Validation;

    [PersistenceGenerated]
    [ClusterStored]
    public class LicensingSubset : ILicensingSubset 
    {
        private System.Action SubsetAction;
        
        [IntRangeValidator(LowerBound = 1, UpperBound = 30, Negated = false, Ruleset = "")]
        [DefaultPropertyValue(Values = new object[] {15})]
        public virtual int ExpirationDays
        {
            get
            {
                return _ExpirationDays;
            }
            set
            {
                // The field starts at 0, below the declared lower bound of 1, until the default or
                // another value is assigned.
                _ExpirationDays = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "ExpirationDays");
            }
        }
        private int _ExpirationDays;
    }
}

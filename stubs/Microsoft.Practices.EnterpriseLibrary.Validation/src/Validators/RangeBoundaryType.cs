// Stand-in for Enterprise Library Validation: RangeBoundaryType, whether a range bound is checked
// and whether the bound itself is inside.
namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    public enum RangeBoundaryType
    {
        Ignore,
        Exclusive,
        Inclusive
    }
}

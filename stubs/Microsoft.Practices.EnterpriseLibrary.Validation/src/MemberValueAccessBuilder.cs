// Stand-in for Enterprise Library Validation: MemberValueAccessBuilder, makes the ValueAccess
// that reads a member.
using System.Reflection;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    public class MemberValueAccessBuilder
    {
        public ValueAccess GetPropertyValueAccess(PropertyInfo propertyInfo)
        {
            return new PropertyValueAccess(propertyInfo);
        }
    }
}

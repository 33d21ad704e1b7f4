// Stand-in for Enterprise Library Validation: PropertyValueAccess, reads a public property.
using System.Reflection;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    internal sealed class PropertyValueAccess : ValueAccess
    {
        private readonly PropertyInfo _propertyInfo;

        public PropertyValueAccess(PropertyInfo propertyInfo)
        {
            _propertyInfo = propertyInfo;
        }

        public override string Key
        {
            get { return _propertyInfo.Name; }
        }

        public override bool GetValue(object source, out object value, out string valueAccessFailureMessage)
        {
            value = null;
            valueAccessFailureMessage = null;
            if (source == null)
            {
                valueAccessFailureMessage = "Cannot read property " + Key + " of a null object.";
                return false;
            }

            if (!_propertyInfo.DeclaringType.IsInstanceOfType(source))
            {
                valueAccessFailureMessage = "Property " + Key + " of " + _propertyInfo.DeclaringType + " cannot be read from a " + source.GetType() + ".";
                return false;
            }

            value = _propertyInfo.GetValue(source, null);
            return true;
        }
    }
}

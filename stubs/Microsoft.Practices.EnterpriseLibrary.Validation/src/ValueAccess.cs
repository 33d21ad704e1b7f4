// Stand-in for Enterprise Library Validation: ValueAccess, reads one member's value from an
// object.
namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    public abstract class ValueAccess
    {
        /// <summary>
        /// The member's name.
        /// </summary>
        public abstract string Key { get; }

        /// <summary>
        /// Reads the value from source; false, with the reason, when it cannot be read.
        /// </summary>
        public abstract bool GetValue(object source, out object value, out string valueAccessFailureMessage);
    }
}

using System;

namespace Enterprise.Configuration.DefaultValues
{
    /// <summary>
    /// Replaces a stored subset with its default values.
    /// </summary>
    public interface IResetterSubsetToDefaultValues
    {
        /// <summary>
        /// Raised with the default subset before it is saved.
        /// </summary>
        event Action<object> ResettingSubsetToDefaultValues;

        /// <summary>
        /// Saves the default values of the subset whose interface has the given assembly-qualified
        /// type name.
        /// </summary>
        void ResetSubsetToDefaultValues(string subsetInterfaceTypeName);
    }
}

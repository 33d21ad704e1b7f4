using System;
using System.Collections.Generic;
using Enterprise.Common;

namespace Enterprise.Configuration.DefaultValues
{
    /// <summary>
    /// Extensions for the <see cref="IResetterSubsetToDefaultValues"/> class.
    /// </summary>
    public static class ResetterSubsetToDefaultValuesExtensions
    {
        /// <summary>
        /// Resets the subset to default values.
        /// </summary>
        public static void ResetSubsetToDefaultValues(this IResetterSubsetToDefaultValues resetterSubsetToDefaultValues, Type subsetInterface)
        {
            AdvancedGuard.CheckValuesNotNull(new { resetterSubsetToDefaultValues, subsetInterface });

            // The assembly-qualified name is passed so Type.GetType can resolve the type outside
            // the calling assembly.
            resetterSubsetToDefaultValues.ResetSubsetToDefaultValues(subsetInterface.AssemblyQualifiedName);
        }

        /// <summary>
        /// Resets multiple subsets to their default values.
        /// </summary>
        public static void ResetSubsetsToDefaultValues(
            this IResetterSubsetToDefaultValues resetterSubsetToDefaultValues, 
            IEnumerable<Type> subsetInterfaces)
        {
            AdvancedGuard.CheckValuesNotNull(new { resetterSubsetToDefaultValues, subsetInterfaces });

            // Resets run one at a time; if one throws, earlier subsets stay reset and later ones
            // are not touched.
            foreach (var subsetInterface in subsetInterfaces)
            {
                resetterSubsetToDefaultValues.ResetSubsetToDefaultValues(subsetInterface);
            }
        }
    }
}

using System;
using Enterprise.Common;
using Enterprise.Configuration.ClientHolder.Interfaces;

namespace Enterprise.Configuration.DefaultValues
{
    /// <summary>
    /// <see cref="IResetterSubsetToDefaultValues"/> implementation.
    /// </summary>
    public sealed class ResetterSubsetToDefaultValues : IResetterSubsetToDefaultValues
    {
        private readonly ISubsetInstantiator _subsetInstantiator;
        private readonly IConfigurationManager _configurationManager;
        
        /// <summary>
        /// Creates a default-value resetter.
        /// </summary>
        public ResetterSubsetToDefaultValues(ISubsetInstantiator subsetInstantiator, IConfigurationManager configurationManager)
        {
            AdvancedGuard.CheckValuesNotNull(new { subsetInstantiator, configurationManager });
            _subsetInstantiator = subsetInstantiator;
            _configurationManager = configurationManager;
        }

        /// <summary>
        /// This event is raised when default values are about to be applied to a subset's objects
        /// before the subset is saved.
        /// </summary>
        public event Action<object> ResettingSubsetToDefaultValues = Actions.DoNothing<object>;

        /// <summary>
        /// See <see cref="IResetterSubsetToDefaultValues.ResetSubsetToDefaultValues"/>.
        /// </summary>
        public void ResetSubsetToDefaultValues(string subsetInterfaceTypeName)
        {
            AdvancedGuard.CheckValuesNotNull(new { subsetInterfaceTypeName });
            // Throws rather than returning null when the name does not resolve, so a bad type name
            // fails here before anything is saved.
            var type = Type.GetType(subsetInterfaceTypeName, true);

            var defaultSubset = Guard.GetNotNull(
                _subsetInstantiator.CreateDefaultSubset(type), 
                () => new ContractViolationException("_subsetInstantiator.CreateDefaultSubset should always return a non-null reference."));

            // Subscribers run before the save and receive the default object itself, so changes
            // they make to it are persisted.
            ResettingSubsetToDefaultValues(defaultSubset);
            _configurationManager.Save(defaultSubset);
        }
    }
}

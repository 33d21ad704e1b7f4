using System;
using Enterprise.Common;
using Enterprise.Common.ExtensionAlgorithms;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Validation;

namespace Enterprise.Configuration.Editing
{
    /// <summary>
    /// Provider of <see cref="SubsetEditableObject"/> instances.
    /// </summary>
    public sealed class SubsetEditableObjectProvider : ISubsetEditableObjectProvider
    {
        private readonly ISubsetTypeManager _subsetTypeManager;
        private readonly Func<object, ISubsetEditableObject> _memoizedGetEditableObject;
        private readonly IValidator _validator;

        /// <summary>
        /// Create an instance with the given parameters.
        /// </summary>
        public SubsetEditableObjectProvider(ISubsetTypeManager typeManager, IValidator validator)
        {
            AdvancedGuard.CheckValuesNotNull(new { typeManager, validator });
            _subsetTypeManager = typeManager;
            _validator = validator;
            // Memoization is what makes repeated calls with the same subset return the same
            // editable object, which keeps its edit state across calls.
            _memoizedGetEditableObject = MemoizeExtensionMethods.Memoize<object, ISubsetEditableObject>(CreateSubsetEditableObject);
        }

        /// <summary>
        /// Get an instance of <see cref="ISubsetEditableObject"/> for the given object.
        /// </summary>
        /// <remarks>
        /// Multiple calls to this method using the same subset will return the same instance.
        /// </remarks>
        /// <param name="subset">
        /// An instance of the subset to get the editable object for.
        /// </param>
        public ISubsetEditableObject GetEditableObject(object subset)
        {
            AdvancedGuard.CheckValuesNotNull(new { subset });
            // Each distinct subset keeps its memoized entry, so a cached editable object is held
            // for as long as this provider lives.
            return _memoizedGetEditableObject(subset);
        }

        private ISubsetEditableObject CreateSubsetEditableObject(object subset)
        {
            return new SubsetEditableObject(_subsetTypeManager, _validator, subset);
        }
    }
}

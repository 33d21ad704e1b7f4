using System.ComponentModel;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Enterprise.Configuration.Editing
{
    /// <summary>
    /// An implementation of the <see cref="ISubsetEditableObject"/> interface which delegates
    /// calls to an internal collection of <see cref="ISubsetEditableObject"/> instances.
    /// </summary>
    public sealed class SubsetEditableObjectAggregator : ISubsetEditableObject
    {
        private readonly System.Collections.Generic.IEnumerable<ISubsetEditableObject> _subsetEditableObjects;

        /// <summary>
        /// Creates an aggregator for the given objects.
        /// </summary>
        /// <param name="subsetEditableObjects">
        /// The objects aggregated by this instance.
        /// </param>
        public SubsetEditableObjectAggregator(params ISubsetEditableObject[] subsetEditableObjects)
        {
            AdvancedGuard.CheckValuesNotNull(new { subsetEditableObjects });

            _subsetEditableObjects = subsetEditableObjects;
        }

        /// <summary>
        /// See <see cref="IEditableObject.BeginEdit"/>.
        /// </summary>
        public void BeginEdit()
        {
            // Each item is visited in order; an exception from one stops the rest, leaving earlier
            // items in Editing state.
            _subsetEditableObjects.ForEach(item => item.BeginEdit());
        }

        /// <summary>
        /// See <see cref="IEditableObject.EndEdit"/>.
        /// </summary>
        public void EndEdit()
        {
            _subsetEditableObjects.ForEach(item => item.EndEdit());
        }

        /// <summary>
        /// See <see cref="IEditableObject.CancelEdit"/>.
        /// </summary>
        public void CancelEdit()
        {
            _subsetEditableObjects.ForEach(item => item.CancelEdit());
        }

        /// <summary>
        /// See <see cref="ISubsetEditableObject.Validate"/>.
        /// </summary>
        public ValidationResults Validate()
        {
            var subsetValidationResults = new ValidationResults();

            // The results from every aggregated object are merged into one collection; with no
            // objects the result is empty and therefore valid.
            subsetValidationResults.AddAllResults(
                _subsetEditableObjects.SelectMany(
                    (ISubsetEditableObject subsetEditableObject) => subsetEditableObject.Validate()));

            return subsetValidationResults;
        }
    }
}

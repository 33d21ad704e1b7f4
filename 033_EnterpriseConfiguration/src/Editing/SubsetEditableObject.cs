/*
 * Gives a subset snapshot/rollback editing through IEditableObject. BeginEdit clones the subset
 * and swaps its modify callback for one that only records that a change happened. CancelEdit
 * applies the clone back to the subset, and EndEdit keeps the changes; both put the original
 * callback back. PerformStateTransaction enforces the order Normal, then Editing, then Normal.
 */
using System;
using System.ComponentModel;
using Enterprise.Common;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Enterprise.Configuration.Editing
{
    /// <summary>
    /// A lightweight snapshot/rollback implementation of <see cref="ISubsetEditableObject"/>.
    /// </summary>
    internal sealed class SubsetEditableObject : ISubsetEditableObject
    {
        private bool _modified;
        private readonly ISubsetTypeManager _subsetTypeManager;
        private readonly IValidator _validator;
        private readonly object _subset;
        /// <summary>
        /// Snapshot taken by BeginEdit; it is only read by CancelEdit while the state is Editing.
        /// </summary>
        private object _subsetBeforeEditingState;
        /// <summary>
        /// Callback that was in effect before BeginEdit; both EndEdit and CancelEdit restore it,
        /// and it may be null, which EndEdit checks.
        /// </summary>
        private Action _suppressedModifyAction;
        private EditingState _editingState;

        /// <summary>
        /// Creates an editable object snapshot/rollback object
        /// </summary>
        /// <param name="typeManager">See <see cref="ISubsetTypeManager"/>.</param>
        /// <param name="validator">See <see cref="IValidator"/>.</param>
        /// <param name="subset">Object to handle editing.</param>
        public SubsetEditableObject(ISubsetTypeManager typeManager, IValidator validator, object subset)
        {
            AdvancedGuard.CheckValuesNotNull(new { typeManager, validator, subset });
            _subset = subset;
            _subsetTypeManager = typeManager;
            _validator = validator;
        }

        void IEditableObject.BeginEdit()
        {
            PerformStateTransaction(EditingState.Normal, () =>
            {
                // Cleared so that a change from an earlier edit session cannot trigger the
                // callback in this one.
                _modified = false;

                _subsetBeforeEditingState = _subsetTypeManager.CloneObject(_subset);
                _suppressedModifyAction = _subsetTypeManager.GetActionOnModify(_subset);
                // While editing, changes only set the flag, so the original callback is held back
                // until EndEdit.
                _subsetTypeManager.SetActionOnModify(
                    _subset,
                    () =>
                    {
                        _modified = true;
                    });
            }, EditingState.Editing);
        }

        void IEditableObject.CancelEdit()
        {
            PerformStateTransaction(EditingState.Editing, () =>
            {
                // The snapshot is applied to the same _subset instance, and the original callback
                // is never invoked here, so a cancelled edit reports no modification.
                _subsetTypeManager.ApplyObjectProperties(_subsetBeforeEditingState, _subset);
                _subsetTypeManager.SetActionOnModify(_subset, _suppressedModifyAction);
            }, EditingState.Normal);
        }

        void IEditableObject.EndEdit()
        {
            PerformStateTransaction(EditingState.Editing, () =>
            {
                _subsetTypeManager.SetActionOnModify(_subset, _suppressedModifyAction);

                // The original callback fires at most once per edit; for example, three property
                // changes between BeginEdit and EndEdit give one call.
                if (_modified && _suppressedModifyAction != null)
                {
                                _suppressedModifyAction();
                }
            }, EditingState.Normal);
        }

        public ValidationResults Validate()
        {
            return _validator.Validate(_subset);
        }

        private void PerformStateTransaction(EditingState expectedInitialState, Action action, EditingState finalState)
        {
            // For example, calling EndEdit without BeginEdit throws with the message "Object not
            // in Editing state.", and calling BeginEdit twice throws "Object not in Normal
            // state.".
            Guard.CheckTrue<InvalidOperationException>(
                _editingState == expectedInitialState,
                () => new InvalidOperationException(
                    string.Concat("Object not in ", expectedInitialState, " state.")));

            action();

            // The state changes only after the action returns; if the action throws, the object
            // stays in its previous state.
            _editingState = finalState;
        }
        
        private enum EditingState
        {
            Normal,
            Editing,
        }
    }
}

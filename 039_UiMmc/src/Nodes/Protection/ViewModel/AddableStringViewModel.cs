/*
 * Wraps one string property of a T item, chosen by an expression, as a list entry that can be
 * added only once that string is non-empty.
 */
using System;
using System.Linq.Expressions;
using Enterprise.Configuration.Validation;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Ui.Mmc.Nodes.Protection.ViewModel
{
    public class AddableStringViewModel<T> : AddableItemViewModel<T>
        where T : class
    {       
        public AddableStringViewModel(
            IValidator validator, 
            Expression<Func<T, string>> valueGetter)
        {
            Value = new SubsetStringItemViewModel<T>(valueGetter, validator);

            // Registered so that edits to the string count as changes to the item's data.
            RegisterChildViewModelThatChangeItemData(Value);
        }

        public SubsetStringItemViewModel<T> Value { get; private set; }

        public override bool CanBeAdded
        {
            get { return !string.IsNullOrEmpty(Value.Value); }
        }

        protected override void OnModelChanged()
        {
            // The string editor is moved to the new model before the base class handles the
            // change.
            Value.UpdatePropertySource(Model);

            base.OnModelChanged();
        }
    }
}

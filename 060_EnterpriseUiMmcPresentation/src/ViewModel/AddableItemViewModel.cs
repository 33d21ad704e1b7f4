/*
 * Base for view models of items being added. Subclasses decide CanBeAdded and may refuse in
 * TryCommitAdding. They register child view models, and any property change of those children is
 * forwarded as one parameterless DataChanged event.
 */
using System;
using System.ComponentModel;

using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    public abstract class AddableItemViewModel<T> : ModelBasedViewModel<T>, IAddableItemViewModel<T>
        where T : class
    {
        public abstract bool CanBeAdded { get; }

        public virtual bool TryCommitAdding()
        {
            return true;
        }

        public event Action DataChanged = Enterprise.Common.Actions.DoNothing;

        protected void RegisterChildViewModelThatChangeItemData(params INotifyPropertyChanged[] childViewModels)
        {
            AdvancedGuard.CheckValuesNotNull(childViewModels);

            foreach (INotifyPropertyChanged childViewModel in childViewModels)
            {
                // Every property change of the child, whatever its name, raises DataChanged; these
                // handlers are never removed.
                childViewModel.PropertyChanged += (_, __) => DataChanged();
            }
        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Ui.Mmc.Nodes.Protection.ViewModel
{
    /// <summary>
    /// This class helps to create list of items with checkboxes. Implements checkbox grouping capacity. </summary>
    public sealed class CheckableItemsListViewModel : ViewModelBase
    {
        private bool? _groupCheckState;
        private bool _groupCheckEnabled;
        private bool _groupCheckIsThreeState;

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckableItemsListViewModel"/> class.
        /// </summary>
        public CheckableItemsListViewModel(string title, IEnumerable<CheckableItemViewModel> items)
        {
            Guard.CheckNotNull(items, "items");
            Title = title;
            // The items are snapshotted into a read-only list, so later changes to the source
            // sequence are not seen.
            Items = items.ToList().AsReadOnly();

            foreach (var checkableItemViewModel in Items)
            {
                checkableItemViewModel.IsCheckedChangedByUser += ItemCheckStateChanged;
            }

            // Initial state: three-state only when items are mixed. The group checkbox is disabled
            // for an empty list, and the state is calculated from the items, giving false when
            // empty.
            _groupCheckIsThreeState = BothCheckedAndUncheckedItemsExist();
            _groupCheckEnabled = Items.Any();
            _groupCheckState = CalculateGroupCheckState();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckableItemsListViewModel"/> class.
        /// </summary>
        public CheckableItemsListViewModel()
            : this(string.Empty, Enumerable.Empty<CheckableItemViewModel>())
        {
        }

        /// <summary>
        /// Gets the localized title.
        /// </summary>
        public string Title { get; private set; }

        /// <summary>
        /// Gets the items.
        /// </summary>
        public ReadOnlyCollection<CheckableItemViewModel> Items { get; private set; }

        /// <summary>
        /// Gets or sets the group check state. To have this state do not forget to set Is3stateMode to true.
        /// </summary>
        public bool? GroupCheckState
        {
            get
            {
                return _groupCheckState;
            }
            set
            {
                if (value == _groupCheckState)
                {
                    return;
                }
                _groupCheckState = value;
                InvokePropertyChanged(() => GroupCheckState);

                // Every item receives the new group value. Null clears the group override, so each
                // item shows its own _isChecked again.
                foreach (var checkableItemViewModel in Items)
                {
                    checkableItemViewModel.SetGroupCheckedState(value);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether GroupCheck operation is enabled.
        /// </summary>
        public bool GroupCheckEnabled
        {
            get
            {
                return _groupCheckEnabled;
            }
            set
            {
                if (value == _groupCheckEnabled)
                {
                    return;
                }
                _groupCheckEnabled = value;
                InvokePropertyChanged(() => GroupCheckEnabled);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has passive state.
        /// </summary>
        public bool GroupCheckIsThreeState
        {
            get
            {
                return _groupCheckIsThreeState;
            }
            set
            {
                if (value == _groupCheckIsThreeState)
                {
                    return;
                }
                _groupCheckIsThreeState = value;
                InvokePropertyChanged(() => GroupCheckIsThreeState);
            }
        }

        /// <summary>
        /// Runs after a user clicks a single item. Each other item first bakes its current
        /// effective value into _isChecked. Then the group override is cleared so those values
        /// persist. Finally the group state is recalculated without re-imposing a uniform value.
        /// </summary>
        private void ItemCheckStateChanged(object sender, EventArgs e)
        {
            // propagating check, not causing propagation occurrence
            foreach (var notSender in Items.Where(item => !ReferenceEquals(sender, item)))
            {
                notSender.AssumeGroupCheckedState();
            }

            // just reset it tp null
            GroupCheckState = null;

            GroupCheckIsThreeState = BothCheckedAndUncheckedItemsExist();
            GroupCheckState = CalculateGroupCheckState();
        }

        private bool BothCheckedAndUncheckedItemsExist()
        {
            return
                Items.Any(item => item.IsChecked) &&
                Items.Any(item => !item.IsChecked);
        }

        /// <summary>
        /// Empty gives false, mixed gives null, otherwise the shared value. For example, three
        /// checked items give true, and one checked with two unchecked gives null.
        /// </summary>
        private bool? CalculateGroupCheckState()
        {
            if (!Items.Any())
            {
                return false;
            }

            if (BothCheckedAndUncheckedItemsExist())
            {
                return null;
            }

            // we have list of checked/unchecked; if first item is checked, that mean list is consistent in it's state
            // (every item is checked or unchecked )
            return Items.First().IsChecked;
        }
    }

    /// <summary>
    /// This class provides capacity of use checkbox as if it is while WPF TreeView control. Checkbox settings propagate
    /// into underlying document structure.
    /// </summary>
    public sealed class CheckableItemViewModel : ViewModelBase
    {
        private readonly Action<bool> _checkPropagator;

        private bool _isChecked;
        
        /// <summary>
        /// Remembers the value last sent to the propagator, so repeated identical states do not
        /// call it again.
        /// </summary>
        private bool _lastPropagatedState;

        private bool? _groupCheckedState;

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckableItemViewModel"/> class.
        /// </summary>
        /// <param name="checkPropagator">Action that propagates checked value.</param>
        /// <param name="localizedCaption">The localized caption.</param>
        /// <param name="isChecked">Initial check value.</param>
        public CheckableItemViewModel(Action<bool> checkPropagator, string localizedCaption, bool isChecked)
        {
            Guard.CheckNotNull(checkPropagator, "checkPropagator");
            _checkPropagator = checkPropagator;
            _isChecked = isChecked;
            _lastPropagatedState = isChecked;

            LocalizedCaption = localizedCaption;
        }

        /// <summary>
        /// Gets the localized caption.
        /// </summary>
        public string LocalizedCaption { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is checked.
        /// </summary>
        public bool IsChecked
        {
            get
            {
                // A non-null group state overrides the item's own value, so a group check shows on
                // every item without overwriting _isChecked.
                return _groupCheckedState ?? _isChecked;
            }

            set
            {
                // This path is used only for user edits. It always raises IsCheckedChangedByUser,
                // even when the value is unchanged, so the list recalculates the group state.
                _isChecked = value;
                PropagateCheckState(_isChecked);
                IsCheckedChangedByUser(this, EventArgs.Empty);
            }
        }

        internal void SetGroupCheckedState(bool? value)
        {
            _groupCheckedState = value;    
            PropagateCheckState(IsChecked);
        }

        internal void AssumeGroupCheckedState()
        {
            // Freezes the effective value, including any group override, as the item's own value.
            // The group state can then be cleared without the item visibly changing.
            _isChecked = IsChecked;    
        }

        internal event EventHandler IsCheckedChangedByUser = (_, __) => { };

        private void PropagateCheckState(bool value)
        {
            if (_lastPropagatedState == value)
            {
                return;
            }
            _lastPropagatedState = value;
            // The propagator writes into the underlying settings, and the notification refreshes a
            // checkbox changed through the group checkbox.
            _checkPropagator(value);
            
            //Notify checkbox if it was changed by triplet checkbox
            InvokePropertyChanged(() => IsChecked);
        }
    }
}

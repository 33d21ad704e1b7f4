/*
 * Edits a list of items held in a settings model and keeps a parallel collection of item view
 * models in step with it. Items can be added one at a time through a pending item, removed by
 * passing a selection, exported to a text file one serialized item per line, or imported from one.
 * Import runs through the object modifier: new items are merged into a modification copy without
 * duplicates, validated, and applied only if valid, after which the item view models are rebuilt.
 * Init must run before the add command is queried, since it creates the pending item that the
 * command inspects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Common.ExtensionAlgorithms;
using Enterprise.Common.Localizing;
using Enterprise.Configuration;
using Enterprise.Configuration.Editing;
using Enterprise.Configuration.Subsets;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    /// <summary> ViewModel for editable lists (e-mail recipients list, email senders list)</summary>
    public abstract class EditableListViewModel<TItem> : ModelBasedViewModel<IEntityListSettings<TItem>>, IDataErrorInfo where TItem : class
    {
        /// <summary>
        /// A save-dialog filter string in display-text and pattern pairs, limiting export to .txt
        /// files.
        /// </summary>
        private const string ExportFilter = "*.txt|*.txt";
        /// <summary>
        /// Decides whether two items count as the same entry; it is used for duplicate checks on
        /// single adds and on imports.
        /// </summary>
        private readonly Func<TItem, TItem, bool> _comparer;

        private readonly CommandSkeleton _exportCommand;
        private readonly CommandSkeleton _addCommand;

        protected EditableListViewModel(EditableListViewModelParameters parameters, Func<TItem, TItem, bool> comparer)
        {
            AdvancedGuard.CheckValuesNotNull(parameters, comparer);
            Parameters = parameters;
            _comparer = comparer;
            // Starts empty so that the export command's CanExecute, which reads Items.Count, works
            // before any model is assigned.
            Items = new ObservableCollection<IModelBased<TItem>>();
            Validation = new ValidationViewModel();

            // Asks for a save path with no default name and writes the list there; it is enabled
            // only while the list has at least one item.
            _exportCommand = new CommandSkeleton(() => Parameters.ExportingFilePathProvider.RequestFilePath(string.Empty, ExportFilter,
                                                                                                            SaveListToFile),
                                                 () => Items.Count > 0);

            ImportCommand = new CommandSkeleton(() => Parameters.ImportingFilePathProvider.RequestFilePath(LoadListFromFile));
            // Executes the parameterless AddItem overload; CanExecute requires a committable
            // pending item that is not already in the list.
            _addCommand = new CommandSkeleton(AddItem, CanAddNewItem);
            RemoveCommand = new RelayCommand(ExecuteRemoveItems, CanExecuteRemoveItems);
        }

        #region Implementation of ViewModelBase based members
        /// <summary>Called when Model changed.</summary>
        protected override void OnModelChanged()
        {
            // Throws away the old item view models and wraps each model item in a fresh one, so
            // Items always mirrors Model.List after the model is replaced.
            Items = new ObservableCollection<IModelBased<TItem>>(Model.List.Select(item =>
                                                                                       {
                                                                                           var itemViewModel =
                                                                                               CreateItemViewModel();
                                                                                           itemViewModel.Model = item;
                                                                                           return itemViewModel;
                                                                                       }));
            // Refreshes the export and add commands, since the item count and the duplicate check
            // may both have changed.
            OnListChanged();
            base.OnModelChanged();
        }
        #endregion

        #region Implementation of ModelBasedViewModel<IEntityListSettings<TItem>>
        /// <summary>Called on creating ViewModel.</summary>
        public void Init()
        {
            AddingItem = CreateItemViewModel();
            AddingItem.Model = CreateItemModel();
            // The add command is re-evaluated whenever the pending item's data changes, so the
            // button tracks validity and duplicates as the user types.
            AddingItem.DataChanged += _addCommand.RaiseCanExecuteChanged;
        }
        #endregion

        #region Implementation of comand bindings
        public ICommand AddCommand
        {
            get { return _addCommand; }
        }

        public ICommand RemoveCommand { get; private set; }

        public ICommand ExportCommand
        {
            get { return _exportCommand; }
        }

        public ICommand ImportCommand { get; private set; }
        #endregion

        #region Implementation of Binding and validation
        public ObservableCollection<IModelBased<TItem>> Items { get; private set; }
        public ValidationViewModel Validation { get; private set; }
        public IAddableItemViewModel<TItem> AddingItem { get; private set; }

        /// <summary>Gets view model parameters.</summary>
        public EditableListViewModelParameters Parameters { get; private set; }

        public abstract TItem CreateItemModel();

        public abstract IAddableItemViewModel<TItem> CreateItemViewModel();

        public string UseListDescription
        {
            get { return Parameters.UseListDescription; }
        }

        public bool IsListUsed
        {
            // Reads and writes the model's Enabled flag directly; the setter always raises the
            // change notification, even when the value is the same.
            get { return Model.Enabled; }
            set
            {
                Model.Enabled = value;
                InvokePropertyChanged(() => IsListUsed);
            }
        }
        #endregion

        #region Implementation of IDataErrorInfo
        /// <summary>
        /// Gets an error message indicating what is wrong with this object.
        /// </summary>
        /// <returns>
        /// An error message indicating what is wrong with this object. The default is an empty string ("").
        /// </returns>
        public string Error
        {
            // Both IDataErrorInfo members always return an empty string, so bindings never see
            // errors from this object; input errors are reported through Validation instead.
            get { return String.Empty; }
        }

        /// <summary>
        /// Gets the <see cref="System.String"/> with the specified column name.
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        /// <returns></returns>
        public string this[string columnName]
        {
            get { return String.Empty; }
        }
        #endregion

        #region Serialization and importing
        public abstract TItem DeserializeModelItem(string source);

        public abstract string SerializeModelItem(TItem modelItem);

        /// <summary>
        /// Adds items except objects equal to items of this list by equality comparer passed to constructor
        /// and saves the list. Reports problems to user with user notifier.
        /// </summary>
        /// <param name="newItems">New items.</param>
        public void AddItemsRemovingDuplicates(IEnumerable<TItem> newItems)
        {
            // Edits go to a modification of the model rather than to the model itself, so a failed
            // validation leaves Model untouched.
            var modification = Guard.GetNotNull(Parameters.ObjectModifier, () =>
                new InvalidOperationException("ObjectModifier not set")).BeginModify(Model);

            var modificationList = modification.Object.List;
            // The current items are snapshotted before new ones are appended, so the duplicate
            // check compares only against items that were already in the list.
            var currentItems = modificationList.ToArray();
            // Materializing here runs any lazy deserialization exactly once.
            var newItemsArray = newItems.ToArray();
            // Except also collapses duplicates within the new items themselves. For example, with
            // current [a] and new [a, b, b], only [b] is added.
            var itemsToAdd =
                newItemsArray.Except(currentItems, _comparer.ToDictionaryHostileEqualityComparer()).ToArray();

            if (itemsToAdd.Any())
            {
                modificationList.AddRange(itemsToAdd);
            }

            // The whole modified object is validated, not just the added items.
            var validationResults =
                Guard.GetNotNull(Parameters.Validator, () => new InvalidOperationException("Validator not set")).
                    Validate(modification.Object);

            if (validationResults.IsValid)
            {
                modification.Apply();
                // Rebuilds Items from the newly applied model.
                OnModelChanged();
                // In the [a, b, b] example, 1 item was added out of 3, so the user is told that
                // duplicates were skipped.
                if (itemsToAdd.Count() != newItemsArray.Count())
                {
                    Guard.GetNotNull(Parameters.UserNotifier, () => new InvalidOperationException("UserNotifierNotSet")).
                        Notify(System.Windows.Forms.MessageBoxIcon.Asterisk,
                               Parameters.ResourceProvider.GetString_Common_EditableListDuplicatesNotAdded());
                }
            }
            else
            {
                // Only the first validation message is shown, formatted into the import-error
                // text; nothing is applied.
                Guard.GetNotNull(Parameters.UserNotifier, () => new InvalidOperationException("UserNotifierNotSet")).
                    Notify(System.Windows.Forms.MessageBoxIcon.Error,
                           String.Format(Parameters.ResourceProvider.GetString_Common_EditableListImportContentError(),
                                         validationResults.Select(result => result.Message).First()));
            }
        }

        #endregion

        /// <summary>
        /// Adds to Model.List and Items together to keep them parallel; the caller is responsible
        /// for calling OnListChanged afterwards.
        /// </summary>
        protected void AddItem(TItem model)
        {
            Model.List.Add(model);
            var item = CreateItemViewModel();
            item.Model = model;
            Items.Add(item);
        }

        #region Additional virtual methods
        /// <summary>
        /// Virtual so that derived view models can react to list changes; overrides should keep the
        /// base call, which refreshes the command states.
        /// </summary>
        protected virtual void OnListChanged()
        {
            _exportCommand.RaiseCanExecuteChanged();
            _addCommand.RaiseCanExecuteChanged();
        }
        #endregion

        #region Private methods

        private bool AddingItemHasNoDuplicatesInItemsCollection()
        {
            // An item counts as a duplicate when the comparer matches it against the model of any
            // existing item view model.
            return AddingItem != null && AddingItem.Model != null
                   &&
                   !Items.Any(
                       item => _comparer.Invoke(item.Model, AddingItem.Model));
        }

        private bool CanAddNewItem()
        {
            return AddingItem.CanBeAdded && AddingItemHasNoDuplicatesInItemsCollection();
        }

        private void AddItem()
        {
            // Validation errors block the add and are reported before the pending item is asked to
            // commit.
            if (Validation.HasValidationErrors)
            {
                Guard.GetNotNull(Parameters.InvalidInputNotifier, () => new InvalidOperationException("InvalidInputNotifier not set")).
                    NotifyInvalidInput(Validation.ErrorString);
                return;
            }

            // If the pending item refuses to commit, the list is left unchanged.
            if (!AddingItem.TryCommitAdding())
            {
                return;
            }

            AddItem(AddingItem.Model);
            // The pending item gets a fresh model, so its added model is not shared with the next
            // entry.
            AddingItem.Model = CreateItemModel();
            OnListChanged();
        }

        /// <summary>
        /// The parameter is the view's selection; removal is allowed only for a non-empty IList.
        /// </summary>
        private static bool CanExecuteRemoveItems(object param)
        {
            var list = param as IList;
            return list != null && list.Count != 0;
        }

        private void ExecuteRemoveItems(object param)
        {
            var list = param as IList;
            if (list == null)
            {
                return;
            }
            // Takes a snapshot of the selection before anything is removed; the cast throws if an
            // element is not an IModelBased<TItem>.
            RemoveItems(list.Cast<IModelBased<TItem>>().ToArray());
        }

        private void RemoveItems(IEnumerable<IModelBased<TItem>> items)
        {
            foreach (var itemViewModel in items)
            {
                Model.List.Remove(itemViewModel.Model);
                // Matches by reference equality of the model, because TItem is only constrained to
                // class; First throws if no view model wraps that model.
                Items.Remove(Items.First(viewModel => viewModel.Model == itemViewModel.Model));
            }
            OnListChanged();
        }

        private void SaveListToFile(string input)
        {
            // Overwrites the file with one serialized item per line, in list order.
            System.IO.File.WriteAllLines(input, Model.List.Select(SerializeModelItem).ToArray());
        }

        private void LoadListFromFile(string input)
        {
            // Every line is passed to DeserializeModelItem, including blank lines; deserialization
            // is deferred until AddItemsRemovingDuplicates materializes the sequence.
            var newItems = System.IO.File.ReadAllLines(input).Select(DeserializeModelItem);
            AddItemsRemovingDuplicates(newItems);
        }
        #endregion
    }
}

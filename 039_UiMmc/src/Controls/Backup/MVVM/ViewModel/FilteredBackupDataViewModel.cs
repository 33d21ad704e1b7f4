/*
 * Shows one page of backup objects at a time, filtered by the user's filters. It subscribes to
 * pane model events so that a new reader, filter editing context, column configuration or set of
 * stored filters takes effect. Filter edits are written back to storage and trigger a refresh.
 * Every refresh runs through an AsyncRelayCommand that is given FetchDataForPage as its work and
 * StartWaitingForData and FinishWaitingForData as callbacks. The last two switch CurrentState and
 * copy the fetcher's results into the grid, summaries and page navigator. Whenever the grid's data
 * context must change, the grid view model wrapper is replaced by a clone, so bindings to
 * CurrentPageData see a new object.
 */
namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Threading;
    using Enterprise.Common;
    using Enterprise.Common.ExtensionAlgorithms;
    using Enterprise.Common.Threading;
    using Enterprise.Configuration;
    using Enterprise.Configuration.ClientHolder.Interfaces;
    using Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model;
    using Enterprise.Ui.Mmc.Presentation.ViewModel;
    using Enterprise.Ui.Mmc.Presentation.ViewModel.Interfaces;
    using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;
    using Lanrodex.Ui.Mmc.Backup.Model;
    using Lanrodex.Ui.Mmc.Backup.Model.Persistency;
    using Lanrodex.Ui.Mmc.Backup.ViewModel.ActionPane;
    using Lanrodex.Ui.Mmc.Backup.ViewModel.GridColumns;
    using Lanrodex.Ui.Mmc.Common.ViewModel;
    using BackupServices.ClientFacade;
    using Enterprise.Common.Collections;
    using Ui.Mmc.Controls.Backup.MVVM.ViewModel.Utils;
    using Ui.Mmc.Controls.Backup.QuarantineGrid;
    using RelayCommand = Ui.Mmc.Controls.Backup.MVVM.ViewModel.Utils.RelayCommand;
    using Ui.Mmc.ViewModel.ActionPane;
    using Enterprise.Common.Localizing;

    public sealed class FilteredBackupDataViewModel : ViewModelBase
    {
        private readonly ISynchronizationContext _synchronizationContext;

        private readonly IDictionary<ColumnDataType, SupportedValueType> _dataTypeToSupportedTypeMap;
        private readonly IObjectCreator _objectFactory;
        private readonly ISubsetSaver _persistenceManager;
        private readonly ICollection<KeyValuePair<string, IPredefinedFilter>> _predefinedFilterFactories;
        private readonly IDictionary<string, string> _columnNameToLocalizedNameMap;
        private readonly IResourceProvider _resourceProvider;
        private readonly IFormatProvider _regionalSettingsProvider;
        private readonly IBackupCleanerDialog _backupCleanerDialog;
        private readonly FilteringConditionRepository _filteringConditionRepository;
        /// <summary>
        /// Holds the results of the most recent Fetch, which FinishWaitingForData reads afterwards;
        /// the fetch and finish steps share state only through this object.
        /// </summary>
        private readonly BackupPageDataFetcher _pageDataFetcher = new BackupPageDataFetcher();
        private readonly ISubsetInstantiator _subsetInstantiator;

        private IBackupViewAspectSubset _aspectSubset;
        private bool _isSelected;
        /// <summary>
        /// Starts as a NullBackupReader, so a refresh that runs before the pane model supplies a
        /// reader does not dereference null.
        /// </summary>
        private IBackupReader _backupReader = new NullBackupReader();
        /// <summary>
        /// The stored filter list for the current server; the filter editor's contents are saved
        /// into this same list instance.
        /// </summary>
        private IList<IUniversalFilterDataHolder> _filters = new List<IUniversalFilterDataHolder>();

        /// <summary>
        /// Starts as an empty lambda, so FinishWaitingForData can invoke it with no null check even
        /// when nobody has subscribed to PageLoadFailed.
        /// </summary>
        private Action<Exception> _onPageLoadFailed = exception => { };

        private BackupAspectViewState _currentState = BackupAspectViewState.Ready;
        private bool _refreshCommandVisible = true;

        public FilteredBackupDataViewModel(
            BackupPaneModel paneModel,
            ISynchronizationContext synchronizationContext,
            IDictionary<string, IPredefinedFilter> predefinedFilterFactories,
            string customFilterVarietyName,
            IDictionary<string, string> columnNameToLocalizedNameMap,
            IResourceProvider resourceProvider,
            IDictionary<ColumnDataType, SupportedValueType> dataTypeToSupportedTypeMap,
            IObjectCreator objectFactory,
            ISubsetSaver persistenceManager,
            IBackupCleanerDialog backupCleanerDialog,
            FilteringConditionRepository filteringConditionRepository,
            IFormatProvider regionalSettingsProvider,
            ISubsetInstantiator subsetInstantiator)
        {
            // Every one of the thirteen arguments is checked before any field is assigned.
            AdvancedGuard.CheckValuesNotNull(
                paneModel,
                synchronizationContext,
                predefinedFilterFactories,
                customFilterVarietyName,
                columnNameToLocalizedNameMap,
                resourceProvider,
                dataTypeToSupportedTypeMap,
                objectFactory,
                persistenceManager,
                backupCleanerDialog,
                filteringConditionRepository,
                regionalSettingsProvider,
                subsetInstantiator);

            _backupCleanerDialog = backupCleanerDialog;
            _filteringConditionRepository = filteringConditionRepository;
            _synchronizationContext = synchronizationContext;
            _dataTypeToSupportedTypeMap = dataTypeToSupportedTypeMap;
            _objectFactory = objectFactory;
            _persistenceManager = persistenceManager;
            _predefinedFilterFactories = predefinedFilterFactories;
            _columnNameToLocalizedNameMap = columnNameToLocalizedNameMap;
            _resourceProvider = resourceProvider;
            _regionalSettingsProvider = regionalSettingsProvider;
            _subsetInstantiator = subsetInstantiator;

            // SetupProperties must run first, because the pane model reactions use
            // CustomFiltersEditor and CurrentPageData, and SetupProperties creates both.
            SetupProperties(predefinedFilterFactories, customFilterVarietyName, resourceProvider, regionalSettingsProvider);      
            SetupModelChangedReactions(paneModel, objectFactory, persistenceManager);            
        }

        public IBackupReader BackupReader
        {
            get
            {
                return _backupReader;
            }

            set
            {
                // Null is rejected, so _backupReader always holds a reader object.
                _backupReader = Guard.GetNotNull(value, "BackupReader");
            }
        }

        public IFilterEditingContext FilterEditingContext
        {
            get
            {
                return CustomFiltersEditor.EditingContext;
            }

            set
            {
                // Stored on the filter editor rather than in a field; null is rejected.
                CustomFiltersEditor.EditingContext = Guard.GetNotNull(value, "FilterEditingContext");
            }
        }

        public ColumnSetVisibilitiesViewModel ColumnsVisibilities { get; set; }

        public FilterEditorViewModel CustomFiltersEditor { get; private set; }

        public ViewModelWrapper<QuarantineGridViewModel> CurrentPageData { get; private set; }

        public WrappableContextActionList ContextActions { get; private set; }

        public PageNavigatorViewModel PageNavigator { get; private set; }

        public ConsolidatedPropertiesViewModel ConsolidatedProperties { get; private set; }

        public ErrorDetailsViewModel ErrorDetails { get; private set; }

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }

            set
            {
                if (value == _isSelected)
                {
                    return;
                }

                _isSelected = value;
                InvokePropertyChanged(() => IsSelected);
            }
        }

        public BackupAspectViewState CurrentState
        {
            get
            {
                return _currentState;
            }

            set
            {
                if (value == _currentState)
                {
                    return;
                }

                _currentState = value;
                InvokePropertyChanged(() => CurrentState);
                // Makes WPF re-evaluate the CanExecute state of commands, because a state change
                // may enable or disable them.
                CommandManager.InvalidateRequerySuggested();
            }
        }

        public ReadOnlyCollection<IFullyQualifiedFilter> GetActualFilters()
        {
            // Copies the editor's current filters into a read-only snapshot, so later edits do not
            // change the returned collection.
            return CustomFiltersEditor.DescribeAllFilters().ToList().AsReadOnly();
        }

        public void RefreshNow()
        {
            RefreshCommand.Execute(null);
        }

        public void DeleteEverythingConfirmed()
        {
            // Hands the cleaner dialog the current filters, converted to logical conditions, and
            // the current sort rule (TimeReceived ascending when the grid has none).
            _backupCleanerDialog.ShowBackupCleanerDialog(
                _filteringConditionRepository.ConvertFiltersToLogicalConditions(GetActualFilters()),
                CurrentSortingRule);

            // Refreshes after the dialog returns, whatever the dialog did.
            RefreshNow();
        }

        public ICommand RefreshCommand 
        {
            get
            {
                // A new command instance is built on every get, so RefreshNow and ErrorDetails
                // each execute a separate instance that shares the same callbacks.
                return new AsyncRelayCommand(_resourceProvider.GetString_Common_Refresh(), _ => FetchDataForPage(), _synchronizationContext, StartWaitingForData, FinishWaitingForData);
            }
        }

        public bool RefreshCommandVisible
        {
            get
            {
                return _refreshCommandVisible;
            }

            set
            {
                if (value == _refreshCommandVisible)
                {
                    return;
                }

                _refreshCommandVisible = value;
                InvokePropertyChanged(() => RefreshCommandVisible);
            }
        }

        public ICommand DeleteEverythingCommand { get; private set; }

        public event Action<Exception> PageLoadFailed
        {
            // Handlers are combined onto the no-op default delegate, which is invoked on every
            // failed page load.
            add { _onPageLoadFailed += value; }
            remove { _onPageLoadFailed -= value; }
        }

        internal IBackupViewAspectSubset AspectSubset
        {
            get
            {
                return _aspectSubset;
            }

            set
            {
                // Null is rejected, and assigning the same instance again does nothing.
                Guard.CheckNotNull(value, "AspectSubset");

                if (value == _aspectSubset)
                {
                    return;
                }                

                _aspectSubset = value;
                // Configured column properties are merged with defaults for any missing columns
                // before the grid receives them.
                CurrentPageData.ViewModel.ColumnProperties = UseDefaultValuesForMissingColumns(value.BackupGridColumnProperties);
                // Must follow the assignment to _aspectSubset: CreateColumnSetVisibilityViewModel
                // only uses the grid's column properties when AspectSubset is non-null.
                ColumnsVisibilities = CreateColumnSetVisibilityViewModel();
                UpdateQuarantineGridDataContext();
            }
        }

        internal IList<IUniversalFilterDataHolder> Filters
        {
            get
            {
                return _filters;
            }

            set
            {
                Guard.CheckNotNull(value, "Filters");

                if (value == _filters)
                {
                    return;
                }

                _filters = value;
                // The editor is loaded from the new stored filters first, so the refresh that
                // follows fetches with them.
                LoadFilterEditorWithPersistentConditions(value);
                RefreshNow();                
            }
        }

        internal void SetContextActionsProvider(IContextActionsProvider contextActionsProvider)
        {
            CurrentPageData.ViewModel.SetContextActionsProvider(contextActionsProvider);
        }

        internal void FinishWaitingForData(bool success, Exception exception)
        {
            // Precondition: a failed load must carry its exception.
            Guard.CheckTrue(success || exception != null, "exception should be not null when success == false.");

            if (!success)
            {
                // Listeners receive the exception, and the method returns before CurrentState is
                // set back to Ready.
                _onPageLoadFailed(exception);
                return;
            }

            // Wraps each fetched object in a grid item view model that formats values with the
            // resource and regional settings providers.
            CurrentPageData.ViewModel.Items = _pageDataFetcher.PageObjects.FetchedData.Select(it => new QuarantineGridItemViewModel(it, _resourceProvider, _regionalSettingsProvider)).ToArray();
            UpdateQuarantineGridDataContext();

            ConsolidatedProperties.SetData(_pageDataFetcher.AspectFiltersSummary, _pageDataFetcher.UserFiltersSummary);
            // The user filter summary wins when present; for example, an aspect count of 500 and a
            // user count of 40 gives 40 items, and no user summary gives 500.
            PageNavigator.ItemCount = _pageDataFetcher.UserFiltersSummary == null
                                          ? _pageDataFetcher.AspectFiltersSummary.ObjectCount
												: _pageDataFetcher.UserFiltersSummary.Value.ObjectCount;

            CurrentState = BackupAspectViewState.Ready;
        }

        private SortingRule CurrentSortingRule
        {
            get
            {
                // Falls back to TimeReceived ascending when the grid has no sort rule, so fetches
                // and deletions always have an ordering.
                return CurrentPageData.ViewModel.CurrentSortingRule ??
                       new SortingRule { ColumnName = "TimeReceived", SortDirection = ListSortDirection.Ascending };
            }
        }

        private void SetupProperties(
            IDictionary<string, IPredefinedFilter> predefinedFilterFactories,
            string customFilterVarietyName,
            IResourceProvider resourceProvider,
            IFormatProvider regionalSettingsProvider)
        {            
            // Receives its own RefreshCommand instance, created here at construction.
            ErrorDetails = new ErrorDetailsViewModel(RefreshCommand);

            CustomFiltersEditor = new FilterEditorViewModel(predefinedFilterFactories, customFilterVarietyName, resourceProvider) { Visible = false };
            // Every filter edit is saved to the stored list and persisted before the page is
            // reloaded.
            CustomFiltersEditor.FiltersChanged += () =>
                                                  {
                                                      SaveFilterEditorToPersistentConditions(_filters);
                                                      RefreshNow();
                                                  };

            ConsolidatedProperties = new ConsolidatedPropertiesViewModel(new BytesSizeToStringFormatter(_resourceProvider, regionalSettingsProvider), _resourceProvider, regionalSettingsProvider);
            // The navigator must exist before the grid, because the grid view model is constructed
            // with it. The page size then starts at the grid's visible row count.
            CreatePageNavigatorViewModel();
            CreatePageDataViewModel();
            PageNavigator.ActualPageSize = CurrentPageData.ViewModel.VisibleRowsCount;

            ContextActions = new WrappableContextActionList(CurrentPageData.ViewModel, resourceProvider);

            // AspectSubset is still null here, so this first visibility view model works over an
            // empty column list until an aspect subset arrives.
            ColumnsVisibilities = CreateColumnSetVisibilityViewModel();
            DeleteEverythingCommand = new RelayCommand(resourceProvider.GetString_Backup_DeleteEverything(), _ =>
                {
                    // Anything but Yes leaves the data untouched.
                    if (MessageBox.Show(resourceProvider.GetString_Backup_ConfirmDeletingAllObjectsMessage(), resourceProvider.GetString_Backup_ConfirmDeletingObjectCaption(), MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                    {
                        return;
                    }

                    DeleteEverythingConfirmed();
                });
        }

        private void SetupModelChangedReactions(
            BackupPaneModel paneModel,
            IObjectCreator objectFactory,
            ISubsetSaver persistenceManager)
        {
            paneModel.BackupReaderChanged += () => { BackupReader = paneModel.BackupReader; };

            paneModel.FilterEditingContextChanged += () => { FilterEditingContext = paneModel.FilterEditingContext; };

            paneModel.MainSubsetChanged +=
                () => { AspectSubset = paneModel.MainSubset; };

            paneModel.FiltersSubsetChanged += () =>
            {
                // Builds a per-server map over the stored user filters. The list it returns for
                // this pane's server becomes Filters, which reloads the editor and refreshes.
                var userFiltersMap = new ServerNameToUserFiltersMap(objectFactory, persistenceManager, paneModel.FiltersSubset.ServerUserFilters);
                Filters = userFiltersMap.EnsureSubsetForServerExists(paneModel.ServerName);
            };
        }

        private void CreatePageDataViewModel()
        {
            var gridViewModel = new QuarantineGridViewModel(PageNavigator, _resourceProvider);
            CurrentPageData = new ViewModelWrapper<QuarantineGridViewModel>(gridViewModel);

            gridViewModel.Sorting += orderBy =>
            {
                // A new sort order restarts at the first page before reloading.
                PageNavigator.CurrentPage = 1;
                RefreshNow();
            };

            gridViewModel.VisibleRowsCountChanged += visibleRows =>
            {
                // The page size always follows the number of rows the grid can show.
                PageNavigator.ActualPageSize = visibleRows;
                // Reloads only when the grid can show at least as many rows as are loaded. For
                // example, with 20 items loaded, growing to 25 visible rows reloads, while
                // shrinking to 15 does not.
                if (visibleRows >= gridViewModel.Items.Length)
                {
                    RefreshNow();
                }                
            };
        }

        private void CreatePageNavigatorViewModel()
        {
            PageNavigator = new PageNavigatorViewModel(_resourceProvider);
            PageNavigator.CurrentPageChanged += RefreshNow;
        }

        private void FetchDataForPage()
        {
            // PageNavigator.CurrentPage counts from 1 and the fetcher takes a zero-based index, so
            // page 3 is passed as 2. No aspect filters are passed, only the editor's filters.
            _pageDataFetcher.Fetch(
                _backupReader,
                PageNavigator.CurrentPage - 1,
                PageNavigator.ActualPageSize,
                2,
                Enumerable.Empty<IFullyQualifiedFilter>(),
                CustomFiltersEditor.DescribeAllFilters(),
                CurrentSortingRule);
        }

        private void StartWaitingForData()
        {
            // The AsyncRelayCommand calls this before the fetch runs.
            CurrentState = BackupAspectViewState.WaitingForData;
        }

        private void SaveFilterEditorToPersistentConditions(ICollection<IUniversalFilterDataHolder> conditions)
        {
            // Replaces the contents of the existing list object rather than assigning a new list,
            // then asks the saver to persist.
            conditions.ReplaceContentWithRange(CustomFiltersEditor.DescribeAllFilters().Select(filter => filter.SaveFullyQualifiedFilter(_dataTypeToSupportedTypeMap, _objectFactory)));
            _persistenceManager.Save();
        }

        private void LoadFilterEditorWithPersistentConditions(IEnumerable<IUniversalFilterDataHolder> conditions)
        {
            // Null is treated as no filters; Select is lazy, so each filter is built when
            // LoadConditions enumerates the sequence.
            var filters = (conditions ?? Enumerable.Empty<IUniversalFilterDataHolder>()).Select(LoadFullyQualifiedFilter);
            CustomFiltersEditor.LoadConditions(filters);
        }

        private IFullyQualifiedFilter LoadFullyQualifiedFilter(IUniversalFilterDataHolder filterDataHolder)
        {
            // When no factory key matches the stored filter type, FirstOrDefault yields a default
            // pair whose Value is null, so the generic deserialisation path is used.
            var predefinedFilter = _predefinedFilterFactories.FirstOrDefault(item => item.Key == filterDataHolder.FilterType).Value;

            if (predefinedFilter == null)
            {
                return SerializationLogic.LoadFullyQualifiedFilter(FilterEditingContext, filterDataHolder);
            }

            var exactValue = SubsetBasedSerialization.LoadStrictlyTypedValue(filterDataHolder.ExactValue);

            // A missing exact value becomes an empty string before the predefined filter is built
            // from it.
            return predefinedFilter.BuildFilterFromValue((exactValue ?? String.Empty).ToString());
        }

        private ColumnSetVisibilitiesViewModel CreateColumnSetVisibilityViewModel()
        {
			// The callback below captures this sequence, so visibility changes are written to the
			// grid's column objects, or to nothing while there is no aspect subset.
			var allColumnsProperties = AspectSubset != null ? (IEnumerable<IBackupGridColumnProperties>)CurrentPageData.ViewModel.ColumnProperties : new List<IBackupGridColumnProperties>();

			var initiallyHiddenColumns = allColumnsProperties.Where(column => !column.IsVisible).Select(column => column.ColumnName).ToList();

			// All columns in the localized name map can be chosen; the callback receives the set
			// of column names to hide.
			return new ColumnSetVisibilitiesViewModel(_columnNameToLocalizedNameMap, initiallyHiddenColumns, _columnNameToLocalizedNameMap.Keys, (hiddenColumns) =>
			{
				foreach (var columnProperties in allColumnsProperties)
				{
					// A column is visible exactly when its name is absent from the hidden set.
					columnProperties.IsVisible = !hiddenColumns.Contains(columnProperties.ColumnName);
				}

				UpdateQuarantineGridDataContext();
			}, _resourceProvider);
        }

        private void UpdateQuarantineGridDataContext()
        {
            // A cloned wrapper gives bindings a new reference, so the view picks up changes to the
            // grid view model such as items or column visibility.
            CurrentPageData = CurrentPageData.Clone();
            InvokePropertyChanged(() => CurrentPageData);
        }

        private IEnumerable<IBackupGridColumnProperties> UseDefaultValuesForMissingColumns(IEnumerable<IBackupGridColumnProperties> configuredColumns)
        {
            var columns = new List<IBackupGridColumnProperties>(configuredColumns);
            var defaultColumnProperties = ((IBackupViewAspectSubset)_subsetInstantiator.CreateDefaultSubset(typeof(IBackupViewAspectSubset))).BackupGridColumnProperties;
            // Adds default columns whose names are not configured. For example, configured A and B
            // with defaults A, B and C gives configured A and B plus default C.
            columns.AddRange(defaultColumnProperties.Except(configuredColumns, ComparersExtentions.ToDictionaryHostileEqualityComparer<IBackupGridColumnProperties>(
                (left, right) => left.ColumnName == right.ColumnName)));

            return columns;
        }
    }
}

/*
 * Manages a list of committed filter lines plus one editable line. The Search command on the
 * editable line copies it into a new line wired to the shared delete command, through DescribeSelf
 * and LoadSingleFilter. It then appends that copy, raises FiltersChanged and resets the editable
 * line. Deleting a line removes it and, when allowed, turns a copy of it into the new editable
 * line. EditedFilter stays null until EditingContext is set to an object other than the initial
 * NullFilterEditingContext, and that assignment also clears all lines.
 */
namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel {
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.Linq;

  using Enterprise.Common;
  using Enterprise.Common.Collections;
  using Enterprise.Common.Localizing;
  using Enterprise.Ui.Mmc.Presentation.ViewModel;

  using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;
  using Lanrodex.Ui.Mmc.Backup.Model;

  using Ui.Mmc.Controls.Backup.MVVM.ViewModel.Utils;
  using RelayCommand = Ui.Mmc.Controls.Backup.MVVM.ViewModel.Utils.RelayCommand;

  public sealed class FilterEditorViewModel : HideableAndDisableableViewModel {
    private readonly IDictionary<string, IPredefinedFilter> _predefinedFilterFactories;
    private readonly IResourceProvider _resourceProvider;
    private readonly RelayCommand _deleteCommand;

    private FilterEditorLineViewModel _editedFilter;

    /// <summary>
    /// Starts as a placeholder context; assigning a different one is what creates the first
    /// editable line.
    /// </summary>
    private IFilterEditingContext _editingContext = new NullFilterEditingContext();

    public FilterEditorViewModel(IDictionary<string, IPredefinedFilter> predefinedFilterFactories,
                                 string customFilterVarietyName, IResourceProvider resourceProvider) {
      AdvancedGuard.CheckValuesNotNull(new {predefinedFilterFactories, resourceProvider});
      Guard.CheckNotEmpty(customFilterVarietyName, "customFilterVarietyName");

      _predefinedFilterFactories = predefinedFilterFactories;
      _resourceProvider = resourceProvider;
      _deleteCommand = new RelayCommand(resourceProvider.GetString_Common_Delete(), DoDeleteSingleFilter);
      CustomFilterVarietyName = customFilterVarietyName;
      ColumnFilters = new ObservableCollection<FilterEditorLineViewModel>();

      // Any add, remove, clear or replace of the lines raises a change for ColumnFiltersExists, so
      // bindings on it stay current.
      ColumnFilters.CollectionChanged +=
        (_, __) => InvokePropertyChanged( () => ColumnFiltersExists );
    }

    public ICollection<KeyValuePair<string, IPredefinedFilter>> PredefinedFilterNameToFactoryMap {
      get { return _predefinedFilterFactories; }
    }

    public string CustomFilterVarietyName { get; set; }

    public IFilterEditingContext EditingContext {
      get { return _editingContext; }
      set {
        Guard.CheckNotNull(value, "EditingContext");
        Guard.CheckNotNull(value.KnownColumns, "EditingContext.KnownColumns");
        // The guards run before the identity check, so even re-assigning the same context must
        // carry a non-null KnownColumns.
        if (ReferenceEquals(_editingContext, value)) {
          return;
        }
        _editingContext = value;
        // Existing lines were built against the old context, so they are dropped and a fresh
        // editable line is made for the new one.
        ColumnFilters.Clear();
        EditedFilter = SetupNewEditableFilter();
      }
    }

    public ObservableCollection<FilterEditorLineViewModel> ColumnFilters { get; private set; }

    public FilterEditorLineViewModel EditedFilter {
      get { return _editedFilter; }
      private set {
        if (ReferenceEquals(value, _editedFilter)) {
          return;
        }
        _editedFilter = Guard.GetNotNull(value, "EditedFilter");
        InvokePropertyChanged( () => EditedFilter);
      }
    }

    public bool ColumnFiltersExists {
      get { return ColumnFilters.Any(); }
    }

    public IEnumerable<IFullyQualifiedFilter> DescribeAllFilters() {
      // Lazy: each enumeration calls DescribeSelf on every line again, so the result reflects the
      // lines' state at enumeration time.
      return ColumnFilters.Select(filter => filter.DescribeSelf());
    }

    public void LoadConditions(IEnumerable<IFullyQualifiedFilter> filters) {
      Guard.CheckNotNull(filters, "filters");
      // Each description becomes a new line with the delete command, and the whole list is
      // replaced in one step.
      ColumnFilters.ReplaceContentWithRange(filters.Select( LoadSingleFilter ));
    }

    public event Action FiltersChanged = () => { };

    internal void DoAddSingleFilter(object target) {
      AdvancedGuard.CheckValuesNotNull(new {target});
      var filter = (FilterEditorLineViewModel)target;
      // The copy is taken before Reset; otherwise the stored line would get the cleared values.
      ColumnFilters.Add( CloneFilter(filter) );
      FiltersChanged();
      filter.Reset();
    }

    internal FilterEditorLineViewModel SetupNewEditableFilter() {
      return
        new FilterEditorLineViewModel( _predefinedFilterFactories, CustomFilterVarietyName, _editingContext, _resourceProvider,
                                       CreateSearchFilterCommand() ) { IsEditable = true };
    }

    private RelayCommand CreateSearchFilterCommand() {
      return new RelayCommand(_resourceProvider.GetString_Backup_Search(), DoAddSingleFilter,
        target => target == null ? false : ((FilterEditorLineViewModel)target).IsApplicable);
    }

    private FilterEditorLineViewModel CloneFilter(IndividualFilterViewModel targetFilter) {
      return LoadSingleFilter(targetFilter.DescribeSelf());
    }

    private void DoDeleteSingleFilter(object target) {
      AdvancedGuard.CheckValuesNotNull(new { target });
      var filter = (FilterEditorLineViewModel)target;
      ColumnFilters.Remove(filter);
      // For example, deleting a custom line while the editable line is not applicable brings the
      // deleted filter back into the editor. If the editable line is applicable, its content is
      // kept and nothing is restored.
      if (CanEditedFilterBeReplacedWithDeletedFilter(EditedFilter, filter)) {
        EditedFilter = CloneFilter(filter);
        EditedFilter.IsEditable = true;
        // LoadSingleFilter wired the clone to the delete command, so it needs its own search
        // command to act as the editable line.
        EditedFilter.FilterCommand = CreateSearchFilterCommand();
      }
      FiltersChanged();
    }

    private static bool CanEditedFilterBeReplacedWithDeletedFilter(IndividualFilterViewModel editedFilter,
                                                                   IndividualFilterViewModel deletedFilter) {
      return deletedFilter.IsReEditable && editedFilter.CanBeDiscarded;
    }

    private FilterEditorLineViewModel LoadSingleFilter(IFullyQualifiedFilter filter) {
      // SelectedFilterId is assigned in the object initializer, so it is already set when LoadFrom
      // runs.
      var line = new FilterEditorLineViewModel( _predefinedFilterFactories, CustomFilterVarietyName, _editingContext, _resourceProvider,
                                                _deleteCommand) {
                                                                  SelectedFilterId = filter.FilterType
      };
      line.LoadFrom(filter);
      return line;
    }
  }
}

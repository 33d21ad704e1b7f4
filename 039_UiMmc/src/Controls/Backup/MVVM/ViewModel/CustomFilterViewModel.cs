/*
 * Edits one custom filter line: a chosen column plus a condition whose parameters live in a
 * SimpleConditionViewModel. The columns on offer come from the editing context, and each change of
 * SelectedColumn is passed down to Condition, which then rebuilds its condition type and
 * parameters. DescribeSelf turns the current state into an IFullyQualifiedFilter, and LoadFrom
 * reads one back, setting the column before the condition so the condition types offered match
 * that column.
 */
namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel {
  using System.Collections.ObjectModel;
  using System.Linq;

  using Enterprise.Common;
  using Enterprise.Ui.Mmc.Common;

  using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;

  public sealed class CustomFilterViewModel : IndividualFilterViewModel {
    private readonly string _filterType;
    private IFilterEditingContext _editingContext;
    private ReadOnlyCollection<IColumnDescriptor> _knownColumns;
    private IColumnDescriptor _selectedColumn;

    public CustomFilterViewModel(string filterType, IFilterEditingContext editingContext) {
      Guard.CheckNotEmpty(filterType, "filterType");
      Guard.CheckNotNull(editingContext, "editingContext");
      Guard.CheckNotNull(editingContext.KnownColumns, "editingContext.KnownColumns");
      // An empty column list is rejected because the first column becomes the initial selection,
      // and the condition needs a column to start from.
      Guard.CheckTrue(editingContext.KnownColumns.Any(), "editingContext.KnownColumns should contain at least one element!");

      _filterType = filterType;
      _editingContext = editingContext;
      // ToList copies the columns, so later changes to the context's sequence don't alter the
      // columns offered here.
      _knownColumns = editingContext.KnownColumns.ToList().AsReadOnly();
      _selectedColumn = KnownColumns.First();

      Condition = new SimpleConditionViewModel(editingContext, _selectedColumn);
    }

    public IFilterEditingContext EditingContext {
      get {
        return _editingContext;
      }
      set {
        if(ReferenceEquals(value, _editingContext)) {
          return;
        }
        _editingContext = Guard.GetNotNull(value, "EditingContext");
        KnownColumns = value.KnownColumns.ToList().AsReadOnly();
      }
    }

    public ReadOnlyCollection<IColumnDescriptor> KnownColumns {
      get {
        return _knownColumns;
      }
      private set
      {
        if (ReferenceEquals(value, _knownColumns))
        {
          return;
        }
        _knownColumns = Guard.GetNotNull(value, "KnownColumns");
        InvokePropertyChanged(() => KnownColumns);
      }
    }

    public IColumnDescriptor SelectedColumn {
      get {
        return _selectedColumn;
      }
      set {
        // A null value is ignored rather than stored, and the same instance is a no-op; otherwise
        // Condition is told, so it can switch its condition type and parameters.
        if(ReferenceEquals(value ?? _selectedColumn, _selectedColumn)) {
          return;
        }
        _selectedColumn = value;
        InvokePropertyChanged( () => SelectedColumn);
        Condition.SelectedColumn = _selectedColumn;
      }
    }

    public SimpleConditionViewModel Condition { get; private set; }

    public IPropertyFilter ActiveFilter {
      get {
        return Condition.ActiveFilter;
      }
    }

    public override bool IsReEditable {
      get {
        return true;
      }
    }

    /// <summary>
    /// A line whose filter is still applicable counts as holding user input, so only a
    /// non-applicable line may be replaced when a deleted line is brought back for editing.
    /// </summary>
    public override bool CanBeDiscarded {
      get {
        return !IsApplicable;
      }
    }

    public override bool IsApplicable {
      get {
        return FilterApplicabilityRules.IsApplicable(ActiveFilter);
      }
    }

    public override IFullyQualifiedFilter DescribeSelf() {
      var result = _editingContext.CreateFilter(_selectedColumn, Condition.SelectedConditionType);
      FilterVarieties.CopyTo(ActiveFilter, result);
      return new FullyQualifiedFilter(SelectedColumn, Condition.SelectedConditionType, result, _filterType);
    }

    public override void LoadFrom(IFullyQualifiedFilter filter) {
      Guard.CheckNotNull(filter, "filter");
      SelectedColumn = filter.Column;
      Condition.LoadFrom(filter.Condition, filter.Filter);
    }

    public override void Reset() {
      Condition.Reset();
    }
  }
}

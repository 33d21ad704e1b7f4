/*
 * Chooses condition types and parameter editors for one column. It keeps three parameter view
 * models, for single-value, interval and enumerating filters. Whenever the column or condition
 * type changes, ActivateAppropriateParameters asks the context for a fresh filter and picks the
 * editor matching that filter's kind. It adjusts that editor, sets its text mask and publishes it
 * as ActiveParameters. ActiveFilter is read from whichever editor is active, and the three
 * instances live as long as this object, so their state carries across switches.
 */
namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel {
  using System.Collections.Generic;
  using System.Linq;

  using Enterprise.Common;
  using Enterprise.Ui.Mmc.Common.AttachedBehaviour.AttachedProperties;
  using Enterprise.Ui.Mmc.Presentation.ViewModel;

  using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;

  public class SimpleConditionViewModel : ViewModelBase {
    /// <summary>
    /// Only these integer CLR types get an input mask; any other backing type, such as decimal or
    /// string, gets TextMask.None.
    /// </summary>
    private static readonly IDictionary<System.Type, TextMask> WellKnownTypesToTextMasksMap =
      new Dictionary<System.Type, TextMask>() {
                                                 {typeof (short), TextMask.Integer},
                                                 {typeof (int), TextMask.Integer},
                                                 {typeof (long), TextMask.Integer}
      };

    private readonly IFilterEditingContext _context;
    private readonly ConditionWithSingleParameterViewModel _singleValue =
      new ConditionWithSingleParameterViewModel();
    private readonly IntervalConditionParametersViewModel _interval =
      new IntervalConditionParametersViewModel();
    private readonly EnumeratingConditionParametersViewModel _enumeration =
      new EnumeratingConditionParametersViewModel();

    private IColumnDescriptor _selectedColumn;
    private ConditionType _selectedCondition;
    private AbstractConditionParametersViewModel _activeParameters;

    public SimpleConditionViewModel(IFilterEditingContext context, IColumnDescriptor initialColumn) {
      AdvancedGuard.CheckValuesNotNull( new {context, initialColumn});
      _context = context;
      _selectedColumn = initialColumn;
      var appropriateConditionTypes = context.GetAppropriateConditionTypes(_selectedColumn.DataType);
      // A column type with no condition types is rejected here, since the first one becomes the
      // initial selection.
      Guard.CheckTrue(appropriateConditionTypes.Any(),
                      "There is no appropriate condition types for specified Column Type " + _selectedColumn.DataType);
      _selectedCondition = appropriateConditionTypes.First();
      _activeParameters = _singleValue;
      ActivateAppropriateParameters();
    }

    public IColumnDescriptor SelectedColumn {
      get {
        return _selectedColumn;
      }
      set {
        Guard.EnsureNotNull(value, "SimpleConditionViewModel.SelectedColumn");
        if (ReferenceEquals(value, _selectedColumn)) {
          return;
        }
        // The snapshot is taken before the column changes, so the new list can be compared with it
        // afterwards.
        var prevConditionsSnapshot = AppropriateConditionTypes.ToArray();
        _selectedColumn = value;
        OnPropertyChanged("SelectedColumn");
        // If the current condition type is not allowed for the new column, switching to the first
        // allowed one rebuilds the parameters through its setter; otherwise they are rebuilt here.
        // When the new column allows no types at all, the old condition type is kept.
        if (AppropriateConditionTypes.Any() && !AppropriateConditionTypes.Contains(SelectedConditionType)) {
          SelectedConditionType = AppropriateConditionTypes.First();
        }
        else {
          ActivateAppropriateParameters();
        }
        // Notifies only when the list differs in content or order from before the change.
        if (!AppropriateConditionTypes.SequenceEqual(prevConditionsSnapshot)) {
          OnPropertyChanged("AppropriateConditionTypes");
        }
      }
    }

    public IEnumerable<ConditionType> AppropriateConditionTypes {
      get {
        return _context.GetAppropriateConditionTypes(_selectedColumn.DataType);
      }
    }

    public ConditionType SelectedConditionType {
      get {
        return _selectedCondition;
      }
      set {
        if (value == _selectedCondition) {
          return;
        }
        // Values not offered for the current column are refused; a value equal to the current one
        // returns early, before this check.
        Guard.CheckTrue(AppropriateConditionTypes.Contains(value), "Invalid value specified for SimpleConditionViewModel.SelectedConditionType" );
        _selectedCondition = value;
        OnPropertyChanged("SelectedConditionType");
        ActivateAppropriateParameters();
      }
    }

    public AbstractConditionParametersViewModel ActiveParameters {
      get {
        return _activeParameters;
      }
      set {
        if (ReferenceEquals(value, _activeParameters)) {
          return;
        }
        _activeParameters = value;
        OnPropertyChanged("ActiveParameters");
      }
    }

    public IPropertyFilter ActiveFilter {
      get {
        return _activeParameters.GetActiveFilter();
      }
    }

    public void LoadFrom(ConditionType condition, IPropertyFilter filter) {
      Guard.CheckNotNull(filter, "filter");
      // Setting the condition type first rebuilds the editors for the current column. The values
      // are then loaded into the editor matching the given filter's kind.
      SelectedConditionType = condition;
      var parameters = PickAppropriateParameters(filter);
      parameters.LoadFrom(filter);
    }

    public void Reset() {
      Guard.EnsureNotNull(ActiveParameters, "ActiveParameters");
      ActiveParameters.Reset();
    }

    private AbstractConditionParametersViewModel PickAppropriateParameters(IPropertyFilter filter) {
      Guard.CheckNotNull(filter, "filter");
      return filter.DispatchFunctor<AbstractConditionParametersViewModel>(
        (ISingleValuePropertyFilter _) => _singleValue,
        (IIntervalPropertyFilter _) => _interval,
        (IEnumeratingPropertyFilter _) => _enumeration
        );
    }

    private void ActivateAppropriateParameters() {
      // A new filter from the context decides which editor kind is used, so the editor follows the
      // column and condition type rather than being chosen directly.
      IPropertyFilter filter = _context.CreateFilter(_selectedColumn, _selectedCondition);
      Guard.EnsureNotNull(filter, "filter");
      var resultingParameters = PickAppropriateParameters(filter);
      resultingParameters.AdjustForFilter(filter, _selectedColumn);
      resultingParameters.TextMask = GetTextMaskForDataType(_selectedColumn.DataType);
      ActiveParameters = resultingParameters;
    }

    private static TextMask GetTextMaskForDataType(ColumnDataType dataType) {
      TextMask result;
      // The lookup uses the column's backing CLR type; for example, an int column gets
      // TextMask.Integer and a double column gets TextMask.None.
      if (!WellKnownTypesToTextMasksMap.TryGetValue(dataType.BackingClrType, out result)) {
        return TextMask.None;
      }
      return result;
    }
  }
}

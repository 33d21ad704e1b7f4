/*
 * Builds filters that test one fixed column with one fixed condition, and reads their values back.
 * The compared value comes either from an optional provider, called each time a filter is built,
 * or from the string passed in. RequiresValue is true exactly when no provider was given.
 * ValueHolder carries the value inside the built filter, and ExtractValueFromFilter reads it back
 * as text.
 */
using System;
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;
using Enterprise.Common;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel
{
  public class PredefinedFilter : IPredefinedFilter
  {
    readonly string _filterType;
    readonly IColumnDescriptor _targetColumn;
    readonly ConditionType _conditionType;
    readonly Func<object> _valueProvider;

    public PredefinedFilter(string filterType, IColumnDescriptor targetColumn, ConditionType conditionType)
      : this(filterType, targetColumn, conditionType, null)
    {
    }

    public PredefinedFilter(string filterType, IColumnDescriptor targetColumn, ConditionType conditionType, Func<object> valueProvider)
    {
      Guard.CheckNotNull(targetColumn, "targetColumn");
      _filterType = filterType;
      _targetColumn = targetColumn;
      _conditionType = conditionType;
      _valueProvider = valueProvider;
    }

    public bool RequiresValue
    {
      get
      {
        return _valueProvider == null;
      }
    }

    public IFullyQualifiedFilter BuildFilterFromValue(string value)
    {
      // With a provider, the passed string is ignored entirely.
      object filteringValue = _valueProvider != null ? _valueProvider() : value;
      return new FullyQualifiedFilter(_targetColumn, _conditionType, new ValueHolder { Value = filteringValue }, _filterType);
    }

    public string ExtractValueFromFilter(IFullyQualifiedFilter filter)
    {
      // Only filters with this instance's condition and a single-value property filter are
      // accepted; a null value comes back as an empty string, and 42 comes back as "42".
      Guard.CheckTrue(filter.Condition == _conditionType, "Unrecognized filter " + filter + ", " + _conditionType + " expected.");
      var filteringExpression = filter.Filter as ISingleValuePropertyFilter;
      Guard.CheckTrue(filteringExpression != null, "Unsupported filter type " + filter.Filter.GetType() + ", ISingleValuePropertyFilter expected.");
      object value = ((ISingleValuePropertyFilter)(filter.Filter)).Value;
      return (value ?? string.Empty).ToString();
    }

    class ValueHolder : ISingleValuePropertyFilter
    {
      public object Value { get; set; }

      public IPropertyFilter TakeSnapshot()
      {
        return new ValueHolder { Value = Value };
      }
    }
  }
}

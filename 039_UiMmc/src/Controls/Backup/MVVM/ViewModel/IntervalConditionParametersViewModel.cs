/*
 * Exposes the lower and upper bounds of an interval filter for binding. Writes go through to
 * ActiveFilter, and change notifications are raised only on real changes.
 */
namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel {
  using System;

  using Enterprise.Common;

  using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;

  public class IntervalConditionParametersViewModel : GenericConditionParametersViewModel<IIntervalPropertyFilter> {
    public object MinValue {
      get {
        return ActiveFilter.MinValue;
      }
      set
      {
        // Null is mapped to DBNull.Value on both sides, so null and DBNull.Value count as equal:
        // setting null over a stored DBNull.Value changes nothing and raises nothing.
        if (Equals((value ?? System.DBNull.Value), ActiveFilter.MinValue ?? System.DBNull.Value))
        {
          return;
        }
        ActiveFilter.MinValue = value;
        OnPropertyChanged("MinValue");
      }
    }

    public object MaxValue {
      get {
        return ActiveFilter.MaxValue;
      }
      set
      {
        if (Equals((value ?? System.DBNull.Value), ActiveFilter.MaxValue ?? System.DBNull.Value))
        {
          return;
        }
        ActiveFilter.MaxValue = value;
        OnPropertyChanged("MaxValue");
      }
    }

    protected override void OnActiveFilterChanged(IColumnDescriptor forColumn) {
      this.OnPropertyChanged("MinValue");
      this.OnPropertyChanged("MaxValue");
    }

    public override void LoadFrom(IPropertyFilter filter) {
      Guard.CheckTrue(filter is IIntervalPropertyFilter, "filter is not IIntervalPropertyFilter");
      var intervalPropertyFilter = (IIntervalPropertyFilter)filter;
      // Going through the setters rather than the filter raises notifications for whichever bound
      // actually changed.
      MinValue = intervalPropertyFilter.MinValue;
      MaxValue = intervalPropertyFilter.MaxValue;
    }

    public override void Reset() {
      MinValue = null;
      MaxValue = null;
    }
  }
}

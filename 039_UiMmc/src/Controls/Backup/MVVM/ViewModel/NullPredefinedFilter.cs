/*
 * Acts as an empty predefined filter: it needs no value, builds a filter with null column, empty
 * condition and null property filter whatever value is passed, and extracts an empty string from
 * any filter.
 */
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel
{
  internal class NullPredefinedFilter : IPredefinedFilter
  {
    public bool RequiresValue
    {
      get
      {
        return false;
      }
    }

    public IFullyQualifiedFilter BuildFilterFromValue(string value)
    {
      return new FullyQualifiedFilter(new NullColumnDescriptor(), new ConditionType(string.Empty, string.Empty, ConditionSemantics.Unknown), new NullPropertyFilterObject(), "Unused");
    }

    public string ExtractValueFromFilter(IFullyQualifiedFilter filter)
    {
      return string.Empty;
    }
  }
}

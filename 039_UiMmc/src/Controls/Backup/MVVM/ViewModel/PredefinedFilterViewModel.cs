/*
 * Edits the value of one predefined filter, while the factory in FilterFactory does the building
 * and parsing. DescribeSelf passes Value to the factory, and LoadFrom sets Value from it. Until a
 * factory is assigned, the empty NullPredefinedFilter is used.
 */
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;
using Enterprise.Common;
using Enterprise.Common.Localizing;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel
{
  public sealed class PredefinedFilterViewModel : IndividualFilterViewModel
  {
    readonly IResourceProvider _resourceProvider;
    string _value;
    IPredefinedFilter _filterFactory = new NullPredefinedFilter();

    public PredefinedFilterViewModel(IResourceProvider resourceProvider)
    {
      AdvancedGuard.CheckValuesNotNull(new { resourceProvider });
      _resourceProvider = resourceProvider;
    }

    public override IFullyQualifiedFilter DescribeSelf()
    {
      return _filterFactory.BuildFilterFromValue(Value);
    }

    public override void LoadFrom(IFullyQualifiedFilter filter)
    {
      Value = _filterFactory.ExtractValueFromFilter(filter);
    }

    public override void Reset()
    {
      Value = null;
    }

    public string Value
    {
      get
      {
        // When the factory needs no value, a fixed resource string is returned instead of the
        // stored one, so Reset or a null value leaves the displayed text unchanged. The setter
        // still compares against the stored field.
        return RequiresValue ? _value : _resourceProvider.GetString_Backup_AllEmails();
      }

      set
      {
        if (value == _value)
          return;
        _value = value;
        InvokePropertyChanged(() => Value);
      }
    }

    public bool RequiresValue
    {
      get
      {
        return _filterFactory.RequiresValue;
      }
    }

    public IPredefinedFilter FilterFactory
    {
      get
      {
        return _filterFactory;
      }

      set
      {
        Guard.CheckNotNull(value, "filterFactory");
        _filterFactory = value;
        // Value depends on RequiresValue, so both changes are raised.
        InvokePropertyChanged(() => RequiresValue);
        InvokePropertyChanged(() => Value);
      }
    }

    public override bool CanBeDiscarded
    {
      get
      {
        // For a value-requiring filter with an empty Value this is true, while IsApplicable is
        // false.
        return !RequiresValue || string.IsNullOrEmpty(Value);
      }
    }

    public override bool IsReEditable
    {
      get
      {
        return RequiresValue;
      }
    }

    public override bool IsApplicable
    {
      get
      {
        return (!_filterFactory.RequiresValue || !string.IsNullOrEmpty(Value));
      }
    }
  }
}

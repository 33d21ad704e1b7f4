/*
 * Drives one line of a filter editor: the user picks a filter by its localized name, and the line
 * forwards every filter operation to the view model built for that choice. The constructor builds
 * one PredefinedFilterViewModel per factory key plus one CustomFilterViewModel under the custom
 * variety name. It keeps them in a map for the line's lifetime and selects the first key. Setting
 * SelectedFilterName resolves the name back to a key, and SelectedFilterId swaps IndividualFilter
 * to the mapped instance, so switching away and back returns the same instance with whatever state
 * it held.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Ui.Mmc.Controls.Backup.MVVM.ViewModel.Utils;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel
{
  public sealed class FilterEditorLineViewModel : IndividualFilterViewModel
  {
    readonly string _customFilterVarietyName;
    readonly IResourceProvider _resourceProvider;
    /// <summary>
    /// Keyed by resource id; it holds the predefined ids plus the custom variety name, so it is
    /// never empty.
    /// </summary>
    readonly Dictionary<string, IndividualFilterViewModel> _filterIdToIndividualFilterMap;

    bool _isEditable;
    string _selectedFilterId;
    IndividualFilterViewModel _individualFilter;
    RelayCommand _filterCommand;

    public FilterEditorLineViewModel(IDictionary<string, IPredefinedFilter> predefinedFilterFactories, string customFilterVarietyName, IFilterEditingContext editingContext, IResourceProvider resourceProvider, RelayCommand filterCommand)
      : base()
    {
      AdvancedGuard.CheckValuesNotNull(new { predefinedFilterFactories, customFilterVarietyName, editingContext, resourceProvider, filterCommand });
      _customFilterVarietyName = customFilterVarietyName;
      _resourceProvider = resourceProvider;
      _filterCommand = filterCommand;
      _filterIdToIndividualFilterMap = SetupNameIdToIndividualFilterViewModelMap(predefinedFilterFactories, editingContext);
      // Names come out in the dictionary's key enumeration order and stay fixed after
      // construction.
      FilterNames = (from item in _filterIdToIndividualFilterMap.Keys select _resourceProvider.GetString(item)).ToList().AsReadOnly();
      // _selectedFilterId is still null here, so the setter always runs and assigns
      // IndividualFilter; from then on IndividualFilter is non-null, which the delegating
      // overrides below rely on.
      SelectedFilterId = _filterIdToIndividualFilterMap.Keys.First();
    }

    public bool IsEditable
    {
      get
      {
        return _isEditable;
      }

      set
      {
        if (value == _isEditable)
          return;
        _isEditable = value;
        InvokePropertyChanged(() => IsEditable);
      }
    }

    public ReadOnlyCollection<string> FilterNames { get; private set; }

    public string SelectedFilterName
    {
      get
      {
        return _resourceProvider.GetString(_selectedFilterId);
      }

      set
      {
        // The name must match the localized string of exactly one key.
        SelectedFilterId = FindFilterNameIdByFilterName(Guard.GetNotNull(value, "SelectedFilterName"));
      }
    }

    public string SelectedFilterId
    {
      get
      {
        return _selectedFilterId;
      }

      set
      {
        if (value == _selectedFilterId)
          return;
        _selectedFilterId = Guard.GetNotNull(value, "SelectedFilterId");
        InvokePropertyChanged(() => SelectedFilterName);
        // The id must be a key of the map, and the same instance is returned each time that id is
        // chosen.
        IndividualFilter = BuildInividualFilter(value);
        InvokePropertyChanged(() => IsPredefinedFilter);
      }
    }

    public bool IsPredefinedFilter
    {
      get
      {
        // True for every choice except the custom entry, compared by string value.
        return _selectedFilterId != _customFilterVarietyName;
      }
    }

    public IndividualFilterViewModel IndividualFilter
    {
      get
      {
        return _individualFilter;
      }

      protected set
      {
        // Reference comparison, so reselecting the same map entry raises no change.
        if (ReferenceEquals(value, _individualFilter))
          return;
        _individualFilter = value;
        InvokePropertyChanged(() => IndividualFilter);
      }
    }

    public RelayCommand FilterCommand
    {
      get
      {
        return _filterCommand;
      }

      set
      {
        _filterCommand = Guard.GetNotNull(value, "FilterCommand");
        InvokePropertyChanged(() => FilterCommand);
      }
    }

    public override bool IsReEditable
    {
      get
      {
        return _individualFilter.IsReEditable;
      }
    }

    public override bool CanBeDiscarded
    {
      get
      {
        return _individualFilter.CanBeDiscarded;
      }
    }

    public override bool IsApplicable
    {
      get
      {
        Guard.CheckTrue(IndividualFilter != null, "IndividualFilter");
        return IndividualFilter.IsApplicable;
      }
    }

    public override IFullyQualifiedFilter DescribeSelf()
    {
      Guard.CheckTrue(IndividualFilter != null, "IndividualFilter");
      return IndividualFilter.DescribeSelf();
    }

    public override void LoadFrom(IFullyQualifiedFilter filter)
    {
      Guard.CheckTrue(IndividualFilter != null, "IndividualFilter");
      IndividualFilter.LoadFrom(filter);
    }

    public override void Reset()
    {
      Guard.CheckTrue(IndividualFilter != null, "IndividualFilter");
      IndividualFilter.Reset();
    }

    string FindFilterNameIdByFilterName(string value)
    {
      // Single throws when no key, or more than one key, localizes to the given name, for example
      // two ids that share one resource string.
      return _filterIdToIndividualFilterMap.Keys.Where(item => value == _resourceProvider.GetString(item)).Single();
    }

    IndividualFilterViewModel BuildInividualFilter(string value)
    {
      return _filterIdToIndividualFilterMap[value];
    }

    /// <summary>
    /// Each factory gets its own PredefinedFilterViewModel, and the custom entry is appended last.
    /// ToDictionary throws if a factory key equals the custom variety name.
    /// </summary>
    Dictionary<string, IndividualFilterViewModel> SetupNameIdToIndividualFilterViewModelMap(IEnumerable<KeyValuePair<string, IPredefinedFilter>> predefinedFilterFactories, IFilterEditingContext editingContext)
    {
      var data = (from element in predefinedFilterFactories
                select new
                       {
                         element.Key,
                         Filter = (IndividualFilterViewModel) new PredefinedFilterViewModel(_resourceProvider) { FilterFactory = element.Value }
                       }).Concat(new[]
                                   {
                                     new
                                       {
                                         Key = _customFilterVarietyName,
                                         Filter = (IndividualFilterViewModel) new CustomFilterViewModel(_customFilterVarietyName, editingContext)
                                       }
                                   });
      return (from element in data select element).ToDictionary(element => element.Key, element => element.Filter);
    }
  }
}

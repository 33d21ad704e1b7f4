/*
 * Backs an editable list of scan-exclusion items that can be typed in by hand or picked from
 * Active Directory. Typed entries come from ScanExcludedUserViewModel; picked entries are built
 * from the picker's objectGUID and groupType attributes. The base list drops duplicates using the
 * rule passed to its constructor. Items are serialized and deserialized as XML, using the concrete
 * type registered for IScanExcludedItem. Picking is disabled when InstalledRoleSubset reports an
 * Edge role; assigning that property refreshes the disabling tooltip and the pick command's
 * enabled state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Configuration.SecurityForExchange;
using Configuration.SecurityForExchange.ScanExcludedItem;
using Enterprise.Common;
using Enterprise.Common.Interop.Interfaces;
using COMInterop = Enterprise.Common.Interop.Interfaces.COMInterop;
using Enterprise.Common.Localizing;
using Enterprise.Common.Threading;
using Enterprise.Common.XmlSerialization;
using Enterprise.Configuration;
using Enterprise.Configuration.Persistence;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Ui.Mmc.Controls.AdObjectsEditableList
{
  public class AdObjectsEditableListViewModel : EditableListViewModel<IScanExcludedItem>
  {
    /// <summary>
    /// Only the high bit of a 32-bit value; IsSecurityGroup tests groupType against it.
    /// </summary>
    private const ulong SecurityGroupFlag = 0x80000000;

    /// <summary>
    /// CanPickAdItems reads IsEdge from this field, so it must be assigned before the pick command
    /// or IsPickAdUserDisableTooltipEnabled is queried.
    /// </summary>
    private IInstalledRoleSubset _installedRoleSubset;

    private readonly CommandSkeleton _pickAdObjectCommand;
    private readonly IXmlSerializerProvider _xmlSerializerProvider;
    private readonly ScanExcludedUserViewModelArguments _scanExcludedUserViewModelArguments;
    private readonly ISubsetTypeManager _subsetTypeManager;
    private readonly IAdObjectPicker _adObjectPicker;

    //  -------------------------------------------------------------------------
    //  ViewModel
    //  -------------------------------------------------------------------------
    public AdObjectsEditableListViewModel(EditableListViewModelParameters editableListViewModelParameters, IXmlSerializerProvider xmlSerializerProvider, IAdObjectPicker adObjectPicker, ScanExcludedUserViewModelArguments scanExcludedUserViewModelArguments)
      : base(editableListViewModelParameters,
             (user1, user2) => (!ScanExcludedItemHelper.IsAdVerified(user1) && string.Equals(user1.RawExclusionValue.TrimRawExcludedValue(), user2.RawExclusionValue.TrimRawExcludedValue(), StringComparison.OrdinalIgnoreCase)) ||
                               (ScanExcludedItemHelper.IsAdVerified(user1) && user1.ItemGuid == user2.ItemGuid))
    {
      // The duplicate rule given to the base depends on whether the first item is AD-verified. If
      // it is not, the trimmed raw values are compared ignoring case, so " sales\t" and "SALES"
      // count as duplicates. If it is, only the ItemGuid values are compared.
      AdvancedGuard.CheckValuesNotNull(new { xmlSerializerProvider, adObjectPicker, scanExcludedUserViewModelArguments });

      _xmlSerializerProvider = xmlSerializerProvider;
      // The same subset type manager creates items here and inside ScanExcludedUserViewModel, so
      // both kinds of entry share one implementation type.
      _subsetTypeManager = scanExcludedUserViewModelArguments.SubsetTypeManager;
      _adObjectPicker = adObjectPicker;
      _scanExcludedUserViewModelArguments = scanExcludedUserViewModelArguments;

      // CanPickAdItems is both the command's enabled test and the inverse of
      // IsPickAdUserDisableTooltipEnabled, so the button and its tooltip stay in step.
      _pickAdObjectCommand = new CommandSkeleton(PickAdUsers, CanPickAdItems);
    }

    #region PickAdUserDisableTooltip

    public string PickAdUserDisableTooltip
    {
      get { return Parameters.ResourceProvider.GetString_AdEditableList_ToolTip_EdgeRole(); }
    }

    #endregion

    #region IsPickAdUserDisableTooltipEnabled

    /// <summary>
    /// True exactly when picking is disabled, so the tooltip explaining why only appears then.
    /// </summary>
    public bool IsPickAdUserDisableTooltipEnabled
    {
      get { return !CanPickAdItems(); }
    }

    #endregion

    #region InstalledRoleSubset

    public IInstalledRoleSubset InstalledRoleSubset
    {
      get { return _installedRoleSubset; }
      set
      {
        // Reassigning the same instance returns early and raises no notifications.
        if (_installedRoleSubset == value)
          return;

        _installedRoleSubset = value;

        InvokePropertyChanged(() => PickAdUserDisableTooltip);
        InvokePropertyChanged(() => IsPickAdUserDisableTooltipEnabled);
        // A new subset may change IsEdge, so bindings re-query CanExecute.
        _pickAdObjectCommand.RaiseCanExecuteChanged();
      }
    }

    #endregion

    #region PickAdObjectCommand

    public ICommand PickAdObjectCommand
    {
      get { return _pickAdObjectCommand; }
    }

    #endregion

    #region IAddableItemsEditableListDataHandler<IScanExcludedItem> Members

    public override IScanExcludedItem CreateItemModel()
    {
      return _subsetTypeManager.CreateObject<IScanExcludedItem>();
    }

    public override IAddableItemViewModel<IScanExcludedItem> CreateItemViewModel()
    {
      return new ScanExcludedUserViewModel(_scanExcludedUserViewModelArguments);
    }

    public override IScanExcludedItem DeserializeModelItem(string source)
    {
      // Only the interface is known here, so the serializer is given the implementation type the
      // subset type manager registers for it.
      return (IScanExcludedItem)_xmlSerializerProvider.Deserialize(source, _subsetTypeManager.GetImplementationType(typeof (IScanExcludedItem)));
    }

    public override string SerializeModelItem(IScanExcludedItem modelItem)
    {
      return _xmlSerializerProvider.Serialize(modelItem);
    }

    #endregion

    #region Private methods
    private void PickAdUsers()
    {
      // Picked items go through the same duplicate removal as typed ones, so re-picking an object
      // already in the list does not add it twice.
      AddItemsRemovingDuplicates(PickAdItems());
    }

    private bool CanPickAdItems()
    {
      return !_installedRoleSubset.IsEdge;
    }

    private IEnumerable<IScanExcludedItem> PickAdItems()
    {
      // Allows several objects per pick. Users, contacts and global, universal, security and
      // distribution groups are selectable in every domain mode. Only groupType and objectGUID are
      // fetched, because those are the only attributes read below.
      IEnumerable<ObjectSelection> objectSelections = _adObjectPicker.PickObjects(allowMultipleSelection: true,
                                                                                  scopes: new[]
                                                                                                     {
                                                                                                       new ScopeDescription
                                                                                                       {
                                                                                                         DownlevelFilter = COMInterop.AdPickerDownlevelFilterFlags.Users | COMInterop.AdPickerDownlevelFilterFlags.GlobalGroups,
                                                                                                         ScopeFlags = COMInterop.AdPickerScopeFlags.StartingScope,
                                                                                                         ScopeType = COMInterop.AdPickerScopeType.UplevelJoinedDomain | COMInterop.AdPickerScopeType.EnterpriseDomain | COMInterop.AdPickerScopeType.GlobalCatalog,
                                                                                                         UplevelFilterBothModes = COMInterop.AdPickerUplevelFilterFlags.SecurityUniversalGroups | COMInterop.AdPickerUplevelFilterFlags.UniversalDistributionGroup | COMInterop.AdPickerUplevelFilterFlags.SecurityGlobalGroups | COMInterop.AdPickerUplevelFilterFlags.GlobalDistributionGroup | COMInterop.AdPickerUplevelFilterFlags.Users | COMInterop.AdPickerUplevelFilterFlags.Contacts,
                                                                                                         UplevelFilterMixedModeOnly = COMInterop.AdPickerUplevelFilterFlags.SecurityUniversalGroups | COMInterop.AdPickerUplevelFilterFlags.UniversalDistributionGroup | COMInterop.AdPickerUplevelFilterFlags.SecurityGlobalGroups | COMInterop.AdPickerUplevelFilterFlags.GlobalDistributionGroup | COMInterop.AdPickerUplevelFilterFlags.Users | COMInterop.AdPickerUplevelFilterFlags.Contacts,
                                                                                                         UplevelFilterNativeModeOnly = COMInterop.AdPickerUplevelFilterFlags.SecurityUniversalGroups | COMInterop.AdPickerUplevelFilterFlags.UniversalDistributionGroup | COMInterop.AdPickerUplevelFilterFlags.SecurityGlobalGroups | COMInterop.AdPickerUplevelFilterFlags.GlobalDistributionGroup | COMInterop.AdPickerUplevelFilterFlags.Users | COMInterop.AdPickerUplevelFilterFlags.Contacts
                                                                                                       }
                                                                                                     }, attributeNamesToFetch: new[]
                                                                                                                           {
                                                                                                                             "groupType",
                                                                                                                             "objectGUID"
                                                                                                                           });
      // Each selection becomes a new model item carrying only its GUID and the container flag; its
      // raw exclusion value is not set here. ToArray builds the items once, so enumerating the
      // result again does not create fresh objects.
      return objectSelections
        .Select(selectedObject =>
                {
                  IScanExcludedItem newModelItem = _subsetTypeManager.CreateObject<IScanExcludedItem>();
                  newModelItem.ItemGuid = GetObjectGuid(selectedObject.Attributes.TryGetValue);
                  newModelItem.IsContainer = IsSecurityGroup(selectedObject.Attributes.TryGetValue);

                  return newModelItem;
                })
        .ToArray();
    }

    private static bool IsSecurityGroup(ScanExcludedUserUtils.TryGetActiveDirectoryAttributeDelegate attributeGetter)
    {
      AdvancedGuard.CheckValuesNotNull(new { attributeGetter });

      object attributeValue;

      // Defaults to 0, so an object without groupType, such as a user, is never treated as a
      // security group.
      ulong groupType = 0;

      // Example: groupType -2147483646 becomes 0xFFFFFFFF80000002 after the cast to ulong, and
      // masking it with 0x80000000 leaves a nonzero value, so the result is true. A groupType of 2
      // masks to 0, so the result is false.
      if (attributeGetter("groupType", out attributeValue))
        groupType = (ulong)System.Convert.ToInt64(attributeValue);

      return (groupType & SecurityGroupFlag) != 0;
    }

    private static Guid GetObjectGuid(ScanExcludedUserUtils.TryGetActiveDirectoryAttributeDelegate attributeGetter)
    {
      object attributeValue;
      // objectGUID is expected to be a 16-byte array, the length new Guid(byte[]) requires.
      attributeGetter("objectGUID", out attributeValue);

      return new Guid((byte[]) attributeValue);
    }
    #endregion
  }
}

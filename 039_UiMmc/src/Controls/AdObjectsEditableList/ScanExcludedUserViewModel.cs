/*
 * Wraps one scan-exclusion item for display and for typed entry in the editable list. Typed text
 * goes straight into the model's raw value, and TryCommitAdding replaces the model with a fresh
 * item holding the trimmed text. For AD-verified items, FormattedValue resolves the GUID to a
 * display name lazily. The first read starts a background lookup through the job executer and
 * shows a placeholder. The result is posted back through the synchronization context, which
 * updates the state and raises a change for FormattedValue.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Linq;
using Configuration.SecurityForExchange.ScanExcludedItem;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Common.Localizing;
using Enterprise.Common.Threading;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using Common.ActiveDirectoryProviders;

namespace Ui.Mmc.Controls.AdObjectsEditableList
{
  public class ScanExcludedUserViewModel : AddableItemViewModel<IScanExcludedItem>
  {
    /// <summary>
    /// The field starts at Unresolved, the enum's default value, so no lookup runs until
    /// FormattedValue is first read.
    /// </summary>
    private enum ViewModelState
    {
      Unresolved,
      Resolved,
      CannotBeResolved,
      Resolving
    }
    
    private readonly ScanExcludedUserViewModelArguments _arguments;

    private ViewModelState _modelState;
    /// <summary>
    /// Only meaningful once the state is Resolved.
    /// </summary>
    private string _resolvedValue;

    public ScanExcludedUserViewModel(ScanExcludedUserViewModelArguments arguments)
    {
      AdvancedGuard.CheckValuesNotNull(new { arguments });

      _arguments = arguments;

      RegisterChildViewModelThatChangeItemData(this);
    }

    public override bool TryCommitAdding()
    {
      IScanExcludedItem scanExcludedItem = _arguments.SubsetTypeManager.CreateObject<IScanExcludedItem>();
      // RawValue holds the untrimmed typed text; the new model keeps the trimmed form. Returning
      // true relies on CanBeAdded having already rejected blank input.
      scanExcludedItem.RawExclusionValue = RawValue.TrimRawExcludedValue();

      Model = scanExcludedItem;

      return true;
    }

    #region ScanExcludedUser
    public string RawValue
    {
      get { return Model.RawExclusionValue; }
      set
      {
        Model.RawExclusionValue = value;
        OnPropertiesChanged();
      }
    }

    public string FormattedValue
    {
      get
      {
        if (!Model.IsAdVerified())
          return Model.RawExclusionValue;

        switch (_modelState)
        {
          case ViewModelState.Unresolved:
            // Switching to Resolving before the job starts means reads during the lookup return
            // the placeholder instead of starting a second job.
            _modelState = ViewModelState.Resolving;
            StartObjectResolving();
            return _arguments.ResourceProvider.GetString_AdObjectsList_ObjectResolving();

          case ViewModelState.Resolved:
            return _resolvedValue;

          case ViewModelState.CannotBeResolved:
            return _arguments.ResourceProvider.GetString_AdObjectsList_ObjectCannotBeResolved();

          case ViewModelState.Resolving:
            return _arguments.ResourceProvider.GetString_AdObjectsList_ObjectResolving();

          default:
            throw new InvalidEnumValueException(_modelState);
        }
      }
    }

    private void StartObjectResolving()
    {
      // These locals are captured by the job's closures and written on the job's thread. They are
      // copied into the fields only inside the posted callback, so fields and notifications change
      // on the synchronization context's thread. A failed search and the exception handler both
      // set CannotBeResolved.
      var modelStateAfterResolving = ViewModelState.Resolving;
      string resolvedValue = string.Empty;

      _arguments.JobExecuter.Add(() =>
                                 ExceptionHandling.CriticalExceptionSafeHandle(
                                   () =>
                                   {
                                     DirectoryEntry objectEntry = ActiveDirectoryProviderHelper.SearchByGuid(Model.ItemGuid);
                                     if (objectEntry == null)
                                     {
                                       modelStateAfterResolving = ViewModelState.CannotBeResolved;
                                       return;
                                     }

                                     // Example: cn "Sales" with distinguishedName
                                     // "CN=Sales,OU=Groups,DC=corp,DC=example,DC=com" is shown as
                                     // "Sales (corp.example.com)".
                                     resolvedValue = FormatDisplayName(cn: objectEntry.Properties.GetStringAttribute("cn", string.Empty),
                                                                       distinguishedName: objectEntry.Properties.GetStringAttribute("distinguishedName", string.Empty));
                                     
                                     modelStateAfterResolving = ViewModelState.Resolved;
                                   },
                                   exception => { modelStateAfterResolving = ViewModelState.CannotBeResolved; },
                                   () => _arguments.SynchronizationContext.Post(() =>
                                                                                {
                                                                                  _modelState = modelStateAfterResolving;
                                                                                  _resolvedValue = resolvedValue;
                                                                                  InvokePropertyChanged(() => FormattedValue);
                                                                                })));
    }

    public ScanExcludedItemType ScanExcludedItemType
    {
      get
      {
        if (!Model.IsAdVerified())
          return Controls.AdObjectsEditableList.ScanExcludedItemType.Manual;

        // IsContainer is set from the security-group test when an item is picked, so security
        // groups show as containers.
        return Model.IsContainer ? Controls.AdObjectsEditableList.ScanExcludedItemType.AdContainer : Controls.AdObjectsEditableList.ScanExcludedItemType.AdItem;
      }
    }

    #endregion

    #region IAddableItemViewModel Members

    public override bool CanBeAdded
    {
      // The null check comes first so that Trim is never called on null. Text made only of spaces
      // and tabs, such as " \t ", cannot be added.
      get { return (!string.IsNullOrEmpty(RawValue) && !string.IsNullOrEmpty(RawValue.TrimRawExcludedValue())); }
    }
    #endregion

    #region Private Methods

    private static string FormatDisplayName(string cn, string distinguishedName)
    {
      // Only components starting with "DC=" are kept. Their prefix is removed and the remainders
      // are joined with dots in their original order.
      string[] dnComponents = distinguishedName.Split(',');
      string formattedDomain = dnComponents.Where(value => value.StartsWith("DC=")).Select(dc => dc.Remove(0, 3)).JoinToString('.');
      string formattedCn = String.Format("{0} ({1})", cn, formattedDomain);

      return formattedCn;
    }
    #endregion
  }
}

/*
 * Holds the choice between the local machine and a named host, and validates that name through
 * IDataErrorInfo. It also offers a browse command that picks a computer through the Active
 * Directory object picker and writes the result into HostName. IsLocalhost starts true. While it
 * stays true, browsing is disabled and no validation error is reported. Every column of the
 * indexer returns the same Error text.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Interop.Interfaces;
using Enterprise.Common.Localizing;
using Enterprise.Common.Ui;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.Controls
{
  public sealed class ServerConnectionViewModel : ViewModelBase, System.ComponentModel.IDataErrorInfo
  {
    public ServerConnectionViewModel(IAdObjectPicker adObjectPicker, IResourceProvider resourceProvider)
    {
      AdvancedGuard.CheckValuesNotNull(new { adObjectPicker, resourceProvider });

      _resourceProvider = resourceProvider;

      // Browsing can run only when not local. This is why the IsLocalhost setter calls
      // RaiseCanExecuteChanged.
      _browseCommand = new CommandSkeleton(() => DoBrowse(adObjectPicker), () => !IsLocalhost);
    }

    public bool IsLocalhost
    {
      get
      {
        return _isLocalhost;
      }
      set
      {
        if (_isLocalhost == value) return;
        _isLocalhost = value;
        _browseCommand.RaiseCanExecuteChanged();
        InvokePropertyChanged(() => IsLocalhost);
        // HostName is also announced because its error depends on IsLocalhost, so a binding on it
        // re-reads the validation result.
        InvokePropertyChanged(() => HostName);
      }
    }
    public string HostName
    {
      get
      {
        return _hostName;
      }

      set
      {
        if (_hostName == value) return;
        _hostName = value;
        InvokePropertyChanged(() => HostName);
      }
    }

    public System.Windows.Input.ICommand BrowseCommand
    {
      get
      {
        return _browseCommand;
      }
    }

    public string this[string columnName]
    {
      get
      {
        // The column name is ignored, so every bound property shows the same error.
        return Error;
      }
    }

    public string Error
    {
      get
      {
        return IsLocalhost || Uri.CheckHostName(HostName) != UriHostNameType.Unknown ?
                 string.Empty : EnterpriseResourcesStringsResourceProviderHelper.GetString_Server_InvalidHostName(_resourceProvider);
      }
    }

    private void DoBrowse(IAdObjectPicker adObjectPicker)
    {
      // A NotSupportedException from the picker is swallowed, so HostName simply stays unchanged.
      // Any other exception still propagates.
      try
      {
        SelectActiveDirectoryObjectHelper.SelectComputer(adObjectPicker, name => HostName = name);
      }
      catch (NotSupportedException)
      {
      }
    }

    private readonly IResourceProvider _resourceProvider;
    private readonly CommandSkeleton _browseCommand;
    private string _hostName;
    /// <summary>
    /// Starts in local mode, so a new dialog defaults to the local machine.
    /// </summary>
    private bool _isLocalhost = true;
  }
}

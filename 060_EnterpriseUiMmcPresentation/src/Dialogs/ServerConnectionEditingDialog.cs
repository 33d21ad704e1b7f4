/*
 * Dialog for adding a server connection. Its caption comes from resources, and its content is a
 * ServerConnectionView bound to a ServerConnectionViewModel. OK is the default button and is
 * enabled only when the view model reports no error. Each can-execute check also displays the
 * current error. HostName maps the local choice to "localhost".
 */
using System.Windows;
using Enterprise.Common;
using Enterprise.Common.Interop.Interfaces;
using Enterprise.Common.Localizing;
using Enterprise.Ui.Mmc.Presentation.Controls;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.Dialogs
{
  public sealed class ServerConnectionEditingDialog : EditingDialog
  {
    public ServerConnectionEditingDialog(IResourceProvider resourceProvider, IHelpExecuter helpExecuter, IAdObjectPicker adObjectPicker)
      : this(resourceProvider, helpExecuter, adObjectPicker, new ServerConnectionView())
    {}

    /// <summary>
    /// The content is taken as a parameter so the same element can be handed to the base dialog and
    /// given the view model as its DataContext.
    /// </summary>
    ServerConnectionEditingDialog(IResourceProvider resourceProvider, IHelpExecuter helpExecuter, IAdObjectPicker adObjectPicker, FrameworkElement content)
      : base(EnterpriseResourcesStringsResourceProviderHelper.GetString_RootPane_AddServer(Guard.GetNotNull(resourceProvider, "resourceProvider")), content, helpExecuter)
    {
      AdvancedGuard.CheckValuesNotNull(new { adObjectPicker });
      _viewModel = new ServerConnectionViewModel(adObjectPicker, resourceProvider);
      content.DataContext = _viewModel;
      IsOkButtonDefault = true;
      // Each can-execute query pushes the current error into the dialog. An empty error both
      // clears the message and enables OK.
      OkCommandCanExecute = () =>
      {
        SetValidationErrorMessage(_viewModel.Error);
        return string.IsNullOrEmpty(_viewModel.Error);
      };
    }

    public string HostName
    {
      get
      {
        // For example, with IsLocalhost true this returns "localhost" even if a host name was
        // typed earlier.
        return _viewModel.IsLocalhost ? "localhost" : _viewModel.HostName;
      }
    }

    private readonly ServerConnectionViewModel _viewModel;
  }
}

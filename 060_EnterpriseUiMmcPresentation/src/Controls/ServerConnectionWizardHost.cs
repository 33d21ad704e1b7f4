/*
 * Obtains a server name by showing a fresh server-connection editing dialog through the dialog
 * presenter, then hands the chosen host name to a continuation. The continuation runs only when
 * the dialog returns OK; any other result means no call. The four dependencies are stored only to
 * build that dialog on each request.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Interop.Interfaces;
using Enterprise.Common.Localizing;
using Enterprise.Ui.Mmc.ConnectionManagement;
using Enterprise.Ui.Mmc.Presentation.Dialogs;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.Controls
{
  public sealed class ServerConnectionWizardHost : IServerNameAcquirer
  {
    public ServerConnectionWizardHost(IDialogPresenter dialogPresenter, IHelpExecuter helpExecuter, IResourceProvider resourceProvider, IAdObjectPicker adObjectPicker)
    {
      AdvancedGuard.CheckValuesNotNull(new { dialogPresenter, helpExecuter, resourceProvider, adObjectPicker });

      _dialogPresenter = dialogPresenter;
      _helpExecuter = helpExecuter;
      _resourceProvider = resourceProvider;
      _adObjectPicker = adObjectPicker;
    }

    public void AcquireServerName(Action<string> serverNameAquiredContinuation)
    {
      AdvancedGuard.CheckValuesNotNull(new { serverNameAquiredContinuation });

      // HostName is read inside the using block, before the dialog is disposed.
      using (var dialog = new ServerConnectionEditingDialog(_resourceProvider, _helpExecuter, _adObjectPicker))
      {
        // The name passed on is "localhost" when the local option was chosen; otherwise it is the
        // typed or browsed host name.
        if (_dialogPresenter.ShowDialog(dialog) == System.Windows.Forms.DialogResult.OK)
          serverNameAquiredContinuation(dialog.HostName);
      }
    }

    private readonly IDialogPresenter _dialogPresenter;
    private readonly IHelpExecuter _helpExecuter;
    private readonly IResourceProvider _resourceProvider;
    private readonly IAdObjectPicker _adObjectPicker;
  }
}

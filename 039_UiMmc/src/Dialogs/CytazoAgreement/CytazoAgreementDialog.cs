/*
 * Shows the agreement as a modal Windows Forms dialog that hosts the WPF CytazoAgreementContent.
 * Setting the view's DataContext to the injected view model lets the view pass its document to the
 * model. The model's OnClose event is wired to the form's Close, so the view model's close command
 * can dismiss the dialog.
 */
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Ui.Mmc.Presentation.Dialogs;

namespace Ui.Mmc.Dialogs.CytazoAgreement
{
    public class CytazoAgreementDialog : ICytazoAgreementDialog
    {
        private readonly IResourceProvider _resourceProvider;

        private readonly CytazoAgreementDialogViewModel _cytazoAgreementDialogViewModel;

        public CytazoAgreementDialog(CytazoAgreementDialogViewModel cytazoAgreementDialogViewModel, IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(cytazoAgreementDialogViewModel, resourceProvider);

            _resourceProvider = resourceProvider;
            _cytazoAgreementDialogViewModel = cytazoAgreementDialogViewModel;
        }

        public void ShowCytazoAgreement()
        {
            var form = new WindowsFormHostingWpfView(ResourcesStringsResourceProviderHelper.GetString_CytazoAgreement_DialogCaption(_resourceProvider))
                {
                    View = new CytazoAgreementContent {DataContext = _cytazoAgreementDialogViewModel},
                    FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable,
                    MaximizeBox = true,
                    MinimizeBox = false,
                    StartPosition = System.Windows.Forms.FormStartPosition.CenterParent,
                    AutoSize = false,
                    AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly,
                    Width = 400,
                    Height = 400
                };
            try
            {
                // Subscribed before ShowDialog because ShowDialog blocks until the form closes. It
                // is removed afterwards because the same view model instance serves every call,
                // and a leftover handler would target a disposed form.
                _cytazoAgreementDialogViewModel.OnClose += form.Close;
                form.ShowDialog();
                _cytazoAgreementDialogViewModel.OnClose -= form.Close;
            }
            finally
            {
                if (form != null) form.Dispose();
            }
        }
    }
}

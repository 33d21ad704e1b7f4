/*
 * Hands the FlowDocument shown in the view to its view model whenever a
 * CytazoAgreementDialogViewModel becomes the DataContext, so the model can print the text the user
 * sees.
 */
using System.Windows;
using System.Windows.Controls;

namespace Ui.Mmc.Dialogs.CytazoAgreement
{
    public partial class CytazoAgreementContent
    {
        public CytazoAgreementContent()
        {
            InitializeComponent();
        }

        private void CytazoAgreementContent_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var viewModel = DataContext as CytazoAgreementDialogViewModel;
            if (viewModel == null)
            {
                return;
            }

            viewModel.CytazoAgreementDocument = cytazoAgreementText.Document;
        }
    }
}

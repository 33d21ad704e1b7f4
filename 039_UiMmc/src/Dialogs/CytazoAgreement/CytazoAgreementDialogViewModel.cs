/*
 * Backs the agreement dialog with two commands. Printing sends the document that the view assigned
 * to CytazoAgreementDocument to the injected printer, and closing raises OnClose for the hosting
 * dialog to act on.
 */
using System;
using System.Windows.Documents;
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Ui.Mmc.Dialogs.CytazoAgreement
{
    public class CytazoAgreementDialogViewModel : ViewModelBase
    {
        private readonly IFlowDocumentPrinter _documentPrinter;

        public CytazoAgreementDialogViewModel(IFlowDocumentPrinter documentPrinter)
        {
            AdvancedGuard.CheckValuesNotNull(documentPrinter);

            _documentPrinter = documentPrinter;

            PrintCytazoAgreementCommand = new CommandSkeleton(() => _documentPrinter.PrintDocument(CytazoAgreementDocument));
            CloseCytazoAgreementCommand = new CommandSkeleton(() => OnClose());
        }

        public ICommand PrintCytazoAgreementCommand { get; private set; }
        public ICommand CloseCytazoAgreementCommand { get; private set; }

        public FlowDocument CytazoAgreementDocument { get; set; }

        /// <summary>
        /// The empty default delegate keeps OnClose non-null, so the close command can invoke it
        /// even when nothing has subscribed.
        /// </summary>
        public event Action OnClose = delegate { };
    }
}

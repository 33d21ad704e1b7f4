/*
 * Interfaces for printing a WPF FlowDocument and for showing the agreement dialog.
 */
using System.Windows.Documents;

namespace Ui.Mmc.Dialogs.CytazoAgreement
{
    public interface IFlowDocumentPrinter
    {
        void PrintDocument(FlowDocument document);
    }

    public interface ICytazoAgreementDialog
    {
        void ShowCytazoAgreement();
    }
}

/*
 * Prints a FlowDocument through the standard print dialog. PrintDocument first clones the document
 * by saving its content as XAML and loading it into a new FlowDocument. It then asks the user for
 * a printer, fits the clone's page size and padding to that printer's media and printable area,
 * and writes the clone's paginator to the printer as XPS. Only the clone is resized, so the
 * document shown on screen keeps its layout.
 */
using System;
using System.IO;
using System.Printing;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Xps;

namespace Ui.Mmc.Dialogs.CytazoAgreement
{
    public class FlowDocumentPrinter : IFlowDocumentPrinter
    {
        public void PrintDocument(FlowDocument document)
        {
            FlowDocument flowDocumentCopy = CreateFlowDocumentCopyForPrinting(document);

            PrintDocumentImageableArea printDocumentImageableArea;
            XpsDocumentWriter xpsDocumentWriter;
            if (!OpenPrintDialogAndGetPrintObjects(out printDocumentImageableArea, out xpsDocumentWriter))
            {
                // A cancelled print dialog ends printing here, with nothing written.
                return;
            }

            DocumentPaginator documentPaginatorCopy = ((IDocumentPaginatorSource) flowDocumentCopy).DocumentPaginator;
            AjustPageSizeAndPagePaddingToFitPrinterDevice(flowDocumentCopy, documentPaginatorCopy, printDocumentImageableArea);

            xpsDocumentWriter.Write(documentPaginatorCopy);
        }

        private static void AjustPageSizeAndPagePaddingToFitPrinterDevice(FlowDocument flowDocumentCopy, DocumentPaginator paginator,
            PrintDocumentImageableArea printDocumentImageableArea)
        {
            // The page size is the full media; the printer's unprintable border is handled by the
            // padding below instead.
            paginator.PageSize = new Size(printDocumentImageableArea.MediaSizeWidth, printDocumentImageableArea.MediaSizeHeight);

            Thickness originalPagePadding = flowDocumentCopy.PagePadding;
            // Each side's padding is the larger of the printer's margin and the document's own
            // padding. For example, an 816-wide page with origin 48 and extent 720 gives a right
            // margin of 816 - (48 + 720) = 48, which replaces a right padding of 20.
            flowDocumentCopy.PagePadding = new Thickness(Math.Max(printDocumentImageableArea.OriginWidth, originalPagePadding.Left),
                Math.Max(printDocumentImageableArea.OriginHeight, originalPagePadding.Top),
                Math.Max(printDocumentImageableArea.MediaSizeWidth -
                         (printDocumentImageableArea.OriginWidth + printDocumentImageableArea.ExtentWidth), originalPagePadding.Right),
                Math.Max(printDocumentImageableArea.MediaSizeHeight -
                         (printDocumentImageableArea.OriginHeight + printDocumentImageableArea.ExtentHeight), originalPagePadding.Bottom));

            // An infinite column width makes the paginator lay out one column spanning the page
            // instead of several narrow ones.
            flowDocumentCopy.ColumnWidth = double.PositiveInfinity;
        }

        public bool OpenPrintDialogAndGetPrintObjects(out PrintDocumentImageableArea printDocumentImageableArea, out XpsDocumentWriter xpsDocumentWriter)
        {
            PrintDocumentImageableArea pdialog = null;
            // Passing a null imageable area makes this call show the print dialog and fill in the
            // chosen printer's area.
            xpsDocumentWriter = PrintQueue.CreateXpsDocumentWriter(ref pdialog);

            if (xpsDocumentWriter == null || pdialog == null)
            {
                printDocumentImageableArea = null;
                xpsDocumentWriter = null;
                return false;
            }
            printDocumentImageableArea = pdialog;
            return true;
        }

        private static FlowDocument CreateFlowDocumentCopyForPrinting(FlowDocument document)
        {
            // The stream is rewound before Load so that it reads what Save wrote from the start.
            using (MemoryStream documentStream = SerializeDocumentInXaml(document))
            {
                var flowDocumentCopy = new FlowDocument();
                var documentCopyTextRange = new TextRange(flowDocumentCopy.ContentStart, flowDocumentCopy.ContentEnd);
                documentStream.Position = 0;
                documentCopyTextRange.Load(documentStream, DataFormats.Xaml);
                return flowDocumentCopy;
            }
        }

        private static MemoryStream SerializeDocumentInXaml(FlowDocument document)
        {
            var documentTextRange = new TextRange(document.ContentStart, document.ContentEnd);
            var documentStream = new MemoryStream();
            documentTextRange.Save(documentStream, DataFormats.Xaml);
            return documentStream;
        }
    }
}

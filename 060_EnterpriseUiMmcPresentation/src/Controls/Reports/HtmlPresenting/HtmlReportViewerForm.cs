/*
 * Windows Forms window that shows a WPF element through the designer-created ElementHost.
 * SetHostedElement swaps the hosted element, and a help request on the host, such as pressing F1,
 * calls the callback given to the constructor.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.Controls.Reports.HtmlPresenting
{
    public sealed partial class HtmlReportViewerForm : Form
    {
        private readonly Action _helpRequester;

        public HtmlReportViewerForm(Action helpRequester)
        {
            InitializeComponent();
            _helpRequester = Guard.GetNotNull(helpRequester, "helpRequester");
        }

        public void SetHostedElement(UIElement element)
        {
            elementHost1.Child = element;
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            _helpRequester();
        }
    }
}

/*
 * Opens a captioned window that shows HTML content. The help topic is wired both to the viewer's
 * key handler and to the window's help action.
 */
using System.Windows.Controls;
using Enterprise.Ui.Mmc.Presentation.AttachedBehaviour.AttachedEvents;
using Enterprise.Ui.Mmc.Presentation.AttachedBehaviour.AttachedProperties;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.Controls.Reports.HtmlPresenting
{
	public sealed class HtmlPresenter : IHtmlPresenter
	{
		public string HelpTopicId { get; set; }
		public Ui.Mmc.HelpPresenting.IHelpPresenter HelpPresenter { get; set; }

		public void Present(string caption, string htmlContent)
		{
			var htmlViewer = new HtmlViewer
				{
					DataContext = new HtmlViewModel
						{
							Source = htmlContent
						}
				};

			HelpTopic.SetHelpTopic(htmlViewer, HelpTopicId);
			UIElementBehaviour.SetKeyDownCommand(htmlViewer, new HelpExecuter(HelpPresenter).KeyboardHandleCommand);
			// The lambda reads HelpPresenter and HelpTopicId only when it runs. The key command
			// above holds the HelpPresenter it had at this call.
			var window = new HtmlReportViewerForm(() => HelpPresenter.ShowHelpTopic(HelpTopicId)) {Text = caption};
			window.SetHostedElement(htmlViewer);
			window.Show();
		}
	}
}

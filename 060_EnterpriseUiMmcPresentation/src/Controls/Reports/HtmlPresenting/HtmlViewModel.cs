/*
 * Carries the HTML string that the viewer binds to as its source.
 */
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.Controls.Reports.HtmlPresenting
{
	public sealed class HtmlViewModel : ViewModelBase
	{
		public string Source { get; set; }
	}
}

namespace Enterprise.Ui.Mmc.Presentation.Controls.Reports.HtmlPresenting
{
	/// <summary>
	/// Shows a report's HTML under the given caption.
	/// </summary>
	public interface IHtmlPresenter
	{
		/// <summary>
		/// Presents the report.
		/// </summary>
		/// <param name="caption">The report caption.</param>
		/// <param name="htmlContent">Content of the HTML.</param>
		void Present ( string caption, string htmlContent );
	} //IHtmlPresenter
} //ns

/*
 * Declares two methods for signalling that content is showing or hiding.
 */
namespace Enterprise.Ui.Mmc.Presentation.ResultPane
{
	public interface IContentPresenterEventPublisher
	{
		void OnContentShowing();
		void OnContentHiding();
	} //IContentPresenterEventPublisher
}

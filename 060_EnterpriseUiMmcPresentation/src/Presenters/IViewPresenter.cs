/*
 * Declares a single method that presents a view model passed as an untyped object.
 */
namespace Enterprise.Ui.Mmc.Presentation.Presenters
{
	public interface IViewPresenter
	{
		void Present(object viewModel);
	} //IViewPresenter
}

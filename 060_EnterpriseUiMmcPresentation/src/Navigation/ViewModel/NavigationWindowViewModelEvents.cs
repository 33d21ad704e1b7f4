/*
 * Holds a single event identifier, PageDisplayed, for the navigation window view model.
 */
namespace Enterprise.Ui.Mmc.Presentation.Navigation.ViewModel
{
	public enum NavigationWindowViewModelEvents
	{
		PageDisplayed
	} //NavigationWindowViewModelEvents
} //ns

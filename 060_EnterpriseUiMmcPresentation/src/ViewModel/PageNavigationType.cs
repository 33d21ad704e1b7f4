/*
 * Lists page navigation targets with explicit values, from None = 0 to LastPage = 6.
 */
namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
	public enum PageNavigationType
	{
		None = 0,
		CurrentPageTop = 1,
		CurrentPageBottom = 2,
		FirstPage = 3,
		PreviousPage = 4,
		NextPage = 5,
		LastPage = 6
	} //PageNavigationType
} //ns

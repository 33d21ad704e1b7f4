/*
 * Chooses whether Yes or No is the default button of a confirmation.
 */
namespace Enterprise.Ui.Mmc.InputServices
{
	public enum ConfirmationDefaultMessageBoxButton
	{
		Yes, No
	}
}

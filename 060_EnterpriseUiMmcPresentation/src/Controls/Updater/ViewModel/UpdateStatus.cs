/*
 * Enumerates the five status values of the updater view model.
 */
namespace Enterprise.Ui.Mmc.Presentation.Controls.Updater.ViewModel
{
	public enum UpdateStatus
	{
		Pending,
		ResultReady,
		SendingUpdateRequest,
		Updating,
		Aborting
	}
}

/*
 * Shows a NotificationViewModel to the user; UserNotifier does so as a message box.
 */
namespace Enterprise.Ui.Mmc
{
	public interface IUserNotifier
	{
		void Notify(NotificationViewModel notification);
	}
}

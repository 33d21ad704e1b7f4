/*
 * Wraps an icon and message in a NotificationViewModel and forwards it to Notify.
 */
using System.Windows.Forms;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc
{
	public static class UserNotifierExtensions
	{
		public static void Notify(this IUserNotifier userNotifier, MessageBoxIcon notificationIcon, string notificationMessage)
		{
			// Extension methods can be called on a null receiver, so the notifier is checked
			// explicitly.
			AdvancedGuard.CheckValuesNotNull(new { userNotifier });
			Guard.CheckNotEmpty(notificationMessage, "notificationMessage");

			var notification = new NotificationViewModel{Icon = notificationIcon, Text = notificationMessage};
			userNotifier.Notify(notification);
		}
	}
}

/*
 * Shows each notification as an OK-only message box through the dialog presenter, with the caption
 * fixed at construction and text and icon taken from the notification.
 */
using System.Windows.Forms;
using Enterprise.Common;
using Microsoft.ManagementConsole.Advanced;

namespace Enterprise.Ui.Mmc
{
	public sealed class UserNotifier : IUserNotifier
	{
		private readonly IDialogPresenter _dialogPresenter;
		private readonly string _caption;

		public UserNotifier(IDialogPresenter dialogPresenter, string caption)
		{
			_dialogPresenter = Guard.GetNotNull(dialogPresenter, "dialogPresenter");
			// Checked once here and reused for every message box.
			_caption = Guard.GetNotEmpty(caption, "caption");
		}

		public void Notify(NotificationViewModel notification)
		{
			Guard.CheckNotNull(notification, "notification");

			var messageBoxParameters = new MessageBoxParameters
			                           	{
			                                 Buttons = MessageBoxButtons.OK,
			                                 Caption = _caption,
			                                 Text = notification.Text,
			                                 Icon = notification.Icon
			                           	};
			// The returned DialogResult is ignored, since OK is the only button.
			_dialogPresenter.ShowDialog(messageBoxParameters);
		}
	}
}

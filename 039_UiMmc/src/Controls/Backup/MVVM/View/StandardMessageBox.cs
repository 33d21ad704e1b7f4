/*
 * Shows Message and Caption in a WPF message box.
 */
using System.Windows;

namespace Ui.Mmc.Controls.Backup.MVVM.View {
	public class StandardMessageBox : IMessageBox {
		#region IMessageBox Members

		public string Message {
			get;
			set;
		}

		public string Caption {
			get;
			set;
		}

		public void Show() {
			MessageBox.Show(Message, Caption, MessageBoxButton.OK);
		}

		public bool Confirm() {
			// Returns true only when the user answers Yes.
			return MessageBox.Show(Message,Caption,MessageBoxButton.YesNo,MessageBoxImage.Question) == MessageBoxResult.Yes;
		}

		#endregion
	}
}

/*
 * Code-behind for the filtered backup data view. It commits the page-number text box on Enter and
 * makes the additional-actions button open its context menu on left click instead of right click.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Enterprise.Ui.Mmc.Presentation.View;

namespace Ui.Mmc.Controls.Backup.MVVM.View {
	public partial class FilteredBackupDataView : UserControl {
		public FilteredBackupDataView() {
			InitializeComponent();
		}

		/// <summary>
		/// Pushes the text box's current text to its bound source when Return is pressed. Other
		/// keys, senders without a Text binding, and non-dependency-object senders are ignored.
		/// </summary>
		private void OnPageNumberTextKeyDown(object sender,KeyEventArgs e) {
			if(e.Key != Key.Return) {
				return;
			}
			var textbox = sender as DependencyObject;
			if(textbox == null) {
				return;
			}
			var be = BindingOperations.GetBindingExpression(textbox,TextBox.TextProperty);
			if(be == null) {
				return;
			}
			be.UpdateSource();
		}

		/// <summary>
		/// Cancels the usual right-click opening: it closes the menu and marks the event handled.
		/// </summary>
		private void AdditionalActionsContextMenuOpening(object sender,ContextMenuEventArgs e) {
			var button = ((Button) sender);
			if(button.ContextMenu == null) {
				return;
			}
			button.ContextMenu.IsOpen = false;
			e.Handled = true;
		}

		private void AdditionalActionsClicked(object sender,RoutedEventArgs e) {
			var button = ((Button) sender);
			if(button.ContextMenu == null) {
				return;
			}
			// Anchors the menu to the button so it pops up beside it rather than at the mouse
			// position.
			button.ContextMenu.PlacementTarget = button;
			button.ContextMenu.IsOpen = true;
		}
	}
}

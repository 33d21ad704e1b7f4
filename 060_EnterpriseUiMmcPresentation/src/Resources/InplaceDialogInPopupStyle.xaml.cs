/*
 * Event handlers for a resource dictionary style that shows an InPlaceDialog's editor in a Popup.
 * Each button finds its popup through its own Tag property. The activator runs the dialog's
 * PrepareForEditingCommand before it opens the popup, while accept and cancel only close it. If no
 * popup is found, each handler does nothing.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.View;

namespace Enterprise.Ui.Mmc.Presentation.Resources
{
    /// <summary>
    /// Interaction logic for InplaceDialogInPopupStyle.xaml
    /// </summary>
    public sealed partial class InplaceDialogInPopupStyle : ResourceDictionary
    {
        private void PopupActivatorClicked(object sender, RoutedEventArgs e)
        {
            var host = FindHostingPopup(sender);
            if (host == null)
            {
                return;
            }
            // The cast takes the popup's TemplatedParent to be an InPlaceDialog and throws if it
            // is some other type; preparing before IsOpen lets the editor show prepared data.
            ExecuteControlCommand<InPlaceDialog>((InPlaceDialog) host.TemplatedParent, InPlaceDialog.PrepareForEditingCommandProperty);
            host.IsOpen = true;
        }

        private void AcceptClicked(object sender, RoutedEventArgs e)
        {
            // Accept and cancel behave the same here, both only closing the popup.
            HidePopup(FindHostingPopup(sender));
        }

        private void CancelClicked(object sender, RoutedEventArgs e)
        {
            HidePopup(FindHostingPopup(sender));
        }

        private static Popup FindHostingPopup(object control)
        {
            var routedEventArgs = control as DependencyObject;
            if (routedEventArgs == null)
            {
                return null;
            }
            // The sender's Tag must hold its popup; a missing or non-Popup Tag gives null.
            var tag = routedEventArgs.GetValue(FrameworkElement.TagProperty);
            return tag as Popup;
        }

        /// <summary>
        /// Executes the command held by the given control.
        /// </summary>
        /// <param name="control">
        /// The control that holds the command and is passed to it as the parameter.
        /// </param>
        /// <param name="commandProperty">
        /// The dependency property that holds the command.
        /// </param>
        private static void ExecuteControlCommand<TControl>(TControl control, DependencyProperty commandProperty) where TControl : DependencyObject
        {
            Guard.CheckNotNull(commandProperty, "commandProperty");
            if (control == null)
            {
                return;
            }
            var command = control.GetValue(commandProperty) as ICommand;
            if (command == null)
            {
                return;
            }
            // The control itself is the command parameter.
            command.Execute(control);
        }

        private void HidePopup(Popup popup)
        {
            // A null popup is ignored, so a button without a popup in its Tag does nothing.
            if (popup != null)
            {
                popup.IsOpen = false;
            }
        }
    }
}

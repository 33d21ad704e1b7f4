/*
 * Code-behind for the notification list pane; its constructor only loads the XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;
using Enterprise.Common.Controls;
using Enterprise.Ui.Mmc.Presentation.Controls.Notifications.ViewModel;


namespace Enterprise.Ui.Mmc.Presentation.Controls.Notifications.View
{
    /// <summary>
    /// Interaction logic for NotificationListPane.xaml
    /// </summary>
    public sealed partial class NotificationListPane
    {
        public NotificationListPane()
        {
            InitializeComponent();
        }
    }
}

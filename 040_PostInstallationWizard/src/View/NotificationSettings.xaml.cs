/*
 * WPF user control whose visual content is defined entirely in XAML.
 */
namespace PostInstallationWizard.View {
    using System.Windows.Controls;
    
    public partial class NotificationSettings : UserControl {
        public NotificationSettings() {
            InitializeComponent();
        }
    }
}

/*
 * Code-behind for a WPF user control; its layout comes from InitializeComponent.
 */
using System.Windows.Controls;

namespace Enterprise.Installation.PostInstallationWizard.View {
    public sealed partial class Message : UserControl {
        public Message() {
            InitializeComponent();
        }
    }
}

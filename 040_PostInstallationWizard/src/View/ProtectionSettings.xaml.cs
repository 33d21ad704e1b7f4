/*
 * WPF user control; its constructor only loads the XAML-defined layout.
 */
namespace PostInstallationWizard.View {
    using System.Windows.Controls;
    
    public partial class ProtectionSettings : UserControl {
        public ProtectionSettings() {
            InitializeComponent();
        }
    }
}

/*
 * Code-behind for a WPF user control whose whole setup is the InitializeComponent call.
 */
using System.Windows.Controls;

namespace Enterprise.Installation.PostInstallationWizard.View {
    public sealed partial class IntermediateControl : UserControl {
        public IntermediateControl() {
            InitializeComponent();
        }
    }
}

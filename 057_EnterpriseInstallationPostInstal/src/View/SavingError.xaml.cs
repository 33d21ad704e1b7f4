/*
 * Code-behind for a WPF user control; InitializeComponent loads its markup layout.
 */
using System.Windows.Controls;

namespace Enterprise.Installation.PostInstallationWizard.View {
    public sealed partial class SavingError : UserControl {
        public SavingError() {
            InitializeComponent();
        }
    }
}

/*
 * Code-behind for a user control that only loads its XAML content.
 */
using System.Windows.Controls;

namespace PostInstallationWizard.View
{
    public partial class CytazoSettings : UserControl
    {
        public CytazoSettings()
        {
            InitializeComponent();
        }
    }
}

/*
 * WPF user control code-behind that loads its XAML and lets callers read or replace the caption of
 * the protection-enabled checkbox.
 */
using System.Windows.Controls;

namespace Ui.Mmc.Nodes.Protection.View
{
    public partial class CommonAntivirusProtectionSettings : UserControl
    {
        public CommonAntivirusProtectionSettings()
        {
            InitializeComponent();
        }

        public string ProtectionEnabledCheckboxCaption
        {
            // A null Content reads as an empty string, so the getter never returns null.
            get { return (ProtectionEnabledCheckbox.Content ?? string.Empty).ToString(); }
            set { ProtectionEnabledCheckbox.Content = value; }
        }
    }
}

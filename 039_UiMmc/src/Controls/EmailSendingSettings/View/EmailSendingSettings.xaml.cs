/*
 * Code-behind for a WPF user control whose layout lives in XAML; the constructor only loads that
 * markup through InitializeComponent.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace Ui.Mmc.Controls.EmailSendingSettings.View
{
    /// <summary>
    /// Interaction logic for EmailSendingSettings.xaml
    /// </summary>
    public partial class EmailSendingSettings : UserControl
    {
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public EmailSendingSettings()
        {
            InitializeComponent();
        }
    }
}

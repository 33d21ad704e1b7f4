/*
 * Code-behind for a WPF user control whose layout is defined in XAML; the constructor only loads
 * that markup through InitializeComponent.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace Ui.Mmc.Controls.Configuration.View
{
    /// <summary>
    /// Interaction logic for ConfigurationExportImport.xaml
    /// </summary>
    public partial class ConfigurationExportImport : UserControl
    {
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public ConfigurationExportImport()
        {
            InitializeComponent();
        }
    }
}

/*
 * Code-behind for the logging settings control; its constructor only loads the XAML-defined
 * layout, and the class adds no logic beyond that.
 */
using System.Windows;
using System.Windows.Controls;
using Enterprise.Common.Controls;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.Controls.Logging.View
{
    /// <summary>
    /// Interaction logic for LoggingSettings.xaml
    /// </summary>
    public sealed partial class LoggingSettings : UserControl
    {
        public LoggingSettings()
        {
            InitializeComponent();
        }
    }
}

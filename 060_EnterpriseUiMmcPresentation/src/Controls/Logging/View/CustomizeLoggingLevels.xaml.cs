/*
 * Code-behind for the logging-level customization control; its constructor only loads the
 * XAML-defined layout.
 */
using System.Windows.Controls;

namespace Enterprise.Ui.Mmc.Presentation.Controls.Logging.View
{
    /// <summary>
    /// Interaction logic for CustomizeLoggingLevels.xaml
    /// </summary>
    public sealed partial class CustomizeLoggingLevels : UserControl
    {
        public CustomizeLoggingLevels()
        {
            InitializeComponent();
        }
    }
}

/*
 * Code-behind for the updates pane that only loads its XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace Ui.Mmc.Nodes.Updater.View
{
  
    public partial class UpdatesPane : UserControl
    {
        public UpdatesPane()
        {
            InitializeComponent();
        }
    }
}

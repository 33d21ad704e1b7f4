/*
 * Code-behind for the page navigator control; its constructor only loads the XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;
using Enterprise.Common.Controls;

namespace Enterprise.Ui.Mmc.Presentation.Controls
{
    /// <summary>
    /// Interaction logic for PageNavigator.xaml
    /// </summary>
    public sealed partial class PageNavigator : UserControl
    {
        public PageNavigator()
        {
            InitializeComponent();
        }
    }
}

/*
 * Code-behind for the navigation window, which builds its XAML-defined content on construction.
 */
using System.Windows;
using System.Windows.Controls;

namespace Enterprise.Ui.Mmc.Presentation.Navigation.View
{
    public sealed partial class NavigationWindow : Window
    {
        public NavigationWindow()
        {
            InitializeComponent();
        }
    }
}

/*
 * Code-behind for a WPF user control that registers a Header string dependency property for XAML
 * bindings and builds the control's visual tree through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace Ui.Mmc.Controls.AvSettings.View
{
    public partial class StoragesList : UserControl
    {
        public static DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(string), typeof(StoragesList));

        public StoragesList()
        {
            InitializeComponent();
        }

        public string Header
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }
    }
}
